cached container
