// Las pruebas comparten el estado estático del programa (Global.cConfig, Diagrama, Fichero.EscribirConsola):
// se ejecutan una tras otra.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
