using System;
using System.Threading;
using Xunit;

[Collection("Services")]
public class ServiceTests
{
    [Fact]
    public void ServiceRunsItsLoopUntilPostExitEvent()
    {
        NewGameService svc = TestServer.Game;
        int updates = 0;
        Action count = () => updates++;
        svc.OnUpdate += count;
        Thread t = new Thread(svc.Run);
        t.Start();
        Thread.Sleep(100);
        SelvaVel.Program.PostExitEvent();
        Assert.True(t.Join(5000));
        svc.OnUpdate -= count;
        Assert.True(updates > 0);
    }
}
