# Sourced by stubs/start.sh and the README's test command. Prepares this machine for the
# administration tool: Mono, Xvfb and PostgreSQL from Debian's packages, PostgreSQL's server on
# 127.0.0.1:5432 with the PL/v8 stand-in and the database belritro, the stand-in of the
# product's installation folder in a working folder outside the checkout, and the Mono registry
# (HKLM\SOFTWARE\belritro GmbH\belritro and the product's services, each Running).
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
BELRITRO_WORK="${BELRITRO_WORK:-$HOME/.cache/belritro-admin}"

missing=""
for tool in mono:mono-complete xvfb-run:xvfb pg_ctlcluster:postgresql; do
    command -v "${tool%%:*}" >/dev/null || missing="$missing ${tool#*:}"
done
if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing xauth >/dev/null
fi

if [ ! -d "$BELRITRO_WORK/install" ]; then
    mkdir -p "$BELRITRO_WORK" && cp -a "$STUBS/install" "$BELRITRO_WORK/install"
fi

pg_version="$(ls /usr/share/postgresql | sort -V | tail -n 1)"
cp "$STUBS"/plv8/* "/usr/share/postgresql/$pg_version/extension/"
pg_isready -q -h 127.0.0.1 -p 5432 || pg_ctlcluster "$pg_version" main start
pg() { runuser -u postgres -- psql -qAt "$@"; }
pg -c "ALTER USER postgres PASSWORD 'postgres'"
if [ -z "$(pg -c "SELECT 1 FROM pg_database WHERE datname = 'belritro'")" ]; then
    pg -c "CREATE DATABASE belritro" && pg -d belritro -c "CREATE EXTENSION plv8"
    bash "$STUBS/install/releases/current/bin/console" ap:install >/dev/null
fi

export MONO_IOMAP=all
export MONO_REGISTRY_PATH="$BELRITRO_WORK/registry"
reg_key() {   # reg_key <lower-cased key path> <name> <value> ...
    local dir="$MONO_REGISTRY_PATH/LocalMachine/$1"; shift
    mkdir -p "$dir"
    { echo "<values>"
      while [ $# -gt 1 ]; do echo "<value name=\"$1\" type=\"string\">$2</value>"; shift 2; done
      echo "</values>"; } > "$dir/values.xml"
}
reg_key "software/belritro gmbh/belritro" Path "$BELRITRO_WORK/install/" DataPath "$BELRITRO_WORK/"
for service in apache cronjob postgres nodejs redis elasticsearch middleware; do
    reg_key "system/currentcontrolset/services/belritro_$service" Status Running
done
