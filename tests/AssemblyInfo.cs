using Xunit;

// The tests share fixed ports (the stand-ins, the program's own server) and the Twitch local-test switch.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
