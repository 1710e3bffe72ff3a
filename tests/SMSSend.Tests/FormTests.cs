using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SMSSend;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    // Writes the ComConfig.ini that the program reads next to the exe.
    static string WriteConfig(string addressId)
    {
        string path = Path.Combine(Application.StartupPath, "ComConfig.ini");
        File.WriteAllText(path, "[COM]\nComPort=1\nBaudRate=115200\nCsCa=card\nFormText=测试\nLinkModem=1\n\n"
            + "[DB]\nHostName=127.0.0.1\nDataBaseName=NORVAZO_AG\nUserName=sa\nUserPassword=YOUR_PASSWORD\n\n"
            + "[DSA]\nComPort=1\nBaudRate=9600\nDataBit=8\nStopBit=1\nParityBit=0\nAddressId=" + addressId
            + "\nReadTime=1\nCodeAid=3\nRegAid=0\nRegNum=2\n\n[TEL]\nTel1=0\nTel2=0\nTel3=0\nTel4=0\nTel5=0\nTel6=0\n\n"
            + "[TIME]\nTime1Hour=8\nTime1Minute=30\nTime1Check=0\nTime2Hour=14\nTime2Minute=30\nTime2Check=0\n"
            + "Time3Hour=20\nTime3Minute=30\nTime3Check=1\n\n"
            + "[OPTION]\nAlarmCheck=0\nTimeCheck=1\nNoDataAddress=0\nTempValue=35\nWetValue=90\n");
        return path;
    }

    static void Pump(Func<bool> done, int seconds)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.Elapsed.TotalSeconds < seconds)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true)[0];
    }

    [Fact]
    public void IniDialogOkWritesTheChangedValueAndKeepsEveryOtherKey()
    {
        string path = WriteConfig("1,2");
        string[] before = File.ReadAllLines(path);
        SMSConfig dlg = new SMSConfig();
        dlg.Show();
        TextBox readTime = Find<TextBox>(dlg, "DSAReadTime");
        Assert.True(readTime.Visible);
        Assert.Equal("1", readTime.Text);
        readTime.Text = "5";
        Find<Button>(dlg, "IniButton1").PerformClick();

        Assert.True(dlg.IsDisposed);
        Assert.Equal(before.Select(line => line == "ReadTime=1" ? "ReadTime=5" : line), File.ReadAllLines(path));
    }

    // The main window's exit question: only OK (with its pre-filled password) lets the program close.
    static bool ExitSystemWith(Action<SMSExit> answer)
    {
        using (SMSSendForm main = new SMSSendForm())
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
        {
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                SMSExit dlg = Application.OpenForms.OfType<SMSExit>().FirstOrDefault();
                if (dlg != null)
                {
                    timer.Stop();
                    answer(dlg);
                }
            };
            timer.Start();
            return main.ExitSystem();
        }
    }

    [Fact]
    public void ExitClosesOnlyAfterOk()
    {
        Assert.True(ExitSystemWith(dlg => Find<Button>(dlg, "ExitButton").PerformClick()));
        Assert.False(ExitSystemWith(dlg => dlg.Close()));
    }

    // A pty pair made by socat: COM1 in a new working folder for the program, "bus" for the sensors.
    sealed class SensorLink : IDisposable
    {
        public readonly string Bus;
        readonly Process socat;

        public SensorLink()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            Bus = Path.Combine(dir, "bus");
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + Path.Combine(dir, "COM1") + " pty,raw,echo=0,link=" + Bus);
            Pump(() => File.Exists(Bus) && File.Exists("COM1"), 10);
        }

        public void Dispose()
        {
            socat.Kill();
        }
    }

    static SMSSendForm StartProgram()
    {
        SMSSendForm form = new SMSSendForm();
        form.Show();
        return form;
    }

    // The program's polling thread never ends: stop it, so that no poll is left waiting on this window.
    static void StopPolling(SMSSendForm form)
    {
        typeof(SMSSendForm).GetField("LOSSTHREAD", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, false);
        FieldInfo sending = typeof(SMSSendForm).GetField("BOOL_SEND", BindingFlags.NonPublic | BindingFlags.Instance);
        Pump(() => false, 1);
        Pump(() => !(bool)sending.GetValue(form), 10);
        form.Hide();
    }

    [Fact]
    public void PollingLogsEachAddressWithItsOwnRegisterValues()
    {
        WriteConfig("1,2");
        using (SensorLink link = new SensorLink())
        using (Process sensors = Process.Start("mono", "\"" + Path.Combine(Application.StartupPath, "ModbusSensor.exe") + "\" \"" + link.Bus + "\" 1=253,612 2=240,700"))
        {
            SMSSendForm form = StartProgram();
            RichTextBox log = Find<RichTextBox>(form, "LogTextBox");
            Pump(() => log.Text.Contains("第1个:240,第2个:700"), 40);
            StopPolling(form);
            sensors.Kill();

            Assert.Contains("[下发->地址:1 十六进制指令:01 03 00 00 00 02 C4 0B]", log.Text);
            Assert.Contains("[收到->地址:1 十六进制指令:01 03 04 00 FD 02 64 6B 48]", log.Text);
            Assert.Contains(log.Lines, line => line.EndsWith("十进制值为,第1个:253,第2个:612]"));
            Assert.Contains("[下发->地址:2 十六进制指令:02 03 00 00 00 02 C4 38]", log.Text);
            Assert.Contains(log.Lines, line => line.EndsWith("十进制值为,第1个:240,第2个:700]"));
            ToolStripItem status = Find<StatusStrip>(form, "statusStrip1").Items["tSSB7"];
            Assert.Equal("COM1口传感器成功", status.Text);
        }
    }

    [Fact]
    public void ReplyWithWrongCrcIsNotLoggedAsReceived()
    {
        WriteConfig("1,2");
        using (SensorLink link = new SensorLink())
        using (FileStream bus = new FileStream(link.Bus, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
        {
            SMSSendForm form = StartProgram();
            RichTextBox log = Find<RichTextBox>(form, "LogTextBox");
            Thread peer = new Thread(() =>
            {
                byte[] request = new byte[8];
                byte[][] replies =
                {
                    new byte[] { 0x01, 0x03, 0x04, 0x00, 0xFD, 0x02, 0x64, 0x6B, 0x49 },
                    new byte[] { 0x02, 0x03, 0x04, 0x00, 0xF0, 0x02, 0xBC, 0xC9, 0xD1 },
                };
                foreach (byte[] reply in replies)
                {
                    for (int n = 0; n < 8; n += bus.Read(request, n, 8 - n)) { }
                    bus.Write(reply, 0, reply.Length);
                    bus.Flush();
                }
            });
            peer.IsBackground = true;
            peer.Start();
            Pump(() => log.Text.Contains("收到->地址:2"), 40);
            StopPolling(form);

            Assert.Contains("[下发->地址:1 十六进制指令:01 03 00 00 00 02 C4 0B]", log.Text);
            Assert.DoesNotContain("收到->地址:1", log.Text);
            Assert.DoesNotContain("第1个:253", log.Text);
            Assert.Contains("十进制值为,第1个:240,第2个:700]", log.Text);
        }
    }
}
