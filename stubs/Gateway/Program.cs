// Stand-in for the organisation's back-end gateway: entry point of `dotnet run --project stubs/Gateway`.
Gateway.GatewayServer.Build(args).Run();
