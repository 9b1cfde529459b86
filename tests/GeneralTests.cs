/*
 * Exercises the general module through typed commands in the form Execute takes and through device
 * replies. Expected outputs are written in the form Report prints, and the commands the module
 * sends end in a bare LF.
 */
using System.Diagnostics;
using Xunit;

public class GeneralTests
{
    [Fact]
    public void Refresh()
    {
        using var rig = new Rig();
        rig.Do( "general REFRESH_ALL" );
        rig.Sent( "1SYdie\n" );
        // A reply that arrives in two parts is parsed once its end has come, and holds up no input meanwhile.
        rig.Raw( "SYdie1\r\nSYdi" );
        rig.Expect( "general REFRESH_IN_PROGRESS_FB 1" );
        rig.Do( "general REBOOT_PB" );
        rig.Sent( "1PCreb\n" );
        // Completes the held fragment into SYdie0, which clears the refresh feedback.
        rig.Raw( "e0\r\n" );
        rig.Expect( "general REFRESH_IN_PROGRESS_FB 0" );
    }

    [Fact]
    public void InfoRequest()
    {
        using var rig = new Rig();
        var clock = Stopwatch.StartNew();
        rig.Do( "general GENERAL_INFOS_RQ_PB" );
        rig.Expect( "general REFRESH_IN_PROGRESS_FB 1", "general MESSAGE_TXT \"Module general initializing\"", "general MESSAGE_TXT \"Module general initialized\"" );
        // Between 450 and 5000 ms must pass from the press until all three reports are seen.
        Assert.InRange( clock.ElapsedMilliseconds, 450, 5000 );
        rig.Sent( "?\nSYclc\nVEupd\nVEfir\nVEcmd\n" );
    }

    [Fact]
    public void Reboot()
    {
        using var rig = new Rig();
        rig.Do( "general REBOOT_PB" );
        rig.Sent( "1PCreb\n" );
    }

    [Fact]
    public void DeviceType()
    {
        using var rig = new Rig();
        rig.Reply( "DEV513" );
        rig.Expect( "general DEVICE_TYPE$ \"VERTIGE\"" );
        rig.Reply( "DEV97" );
        rig.Expect( "general DEVICE_TYPE$ \"NXT1604\"" );
        // SYdie0 follows DEV200, so once its feedback is seen DEV200 has been handled, and None
        // then confirms it reported no device type.
        rig.Reply( "DEV200", "SYdie0" );
        rig.Expect( "general REFRESH_IN_PROGRESS_FB 0" );
        rig.None( "general DEVICE_TYPE$" );
    }

    [Fact]
    public void Versions()
    {
        using var rig = new Rig();
        rig.Reply( "VEupd2164391939", "VEfir16908291", "VEcmd33751050" );
        rig.Expect( "general UPDATER_VER$ \"Beta 1.2.3\"", "general FIRMWARE_VER$ \"Release 1.2.3\"", "general CMD_SET_VER$ \"Release 2.3.10\"" );
    }
}
