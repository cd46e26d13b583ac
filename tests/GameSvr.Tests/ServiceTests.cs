using System;
using System.Threading;
using Xunit;

[Collection("Services")]
public class ServiceTests
{
    [Fact]
    public void ServiceRunsItsLoopUntilPostExitEvent()
    {
        NewGameService svc = new NewGameService(NewGameService.GAME_SVR_ID);
        int updates = 0;
        svc.OnUpdate += () => updates++;
        Thread t = new Thread(svc.Run);
        t.Start();
        Thread.Sleep(100);
        SelvaVel.Program.PostExitEvent();
        Assert.True(t.Join(5000));
        Assert.True(updates > 0);
    }
}
