/*
 * Drives UploadForm end to end against the cloud stub, which runs as a separate process on ports
 * found free just before. The first test saves the form's addresses and downloads a simulated
 * recording. It then gets a collector id over the web service, uploads, and compares the server's
 * printed lines with the packets it expects. The second test works through no recording, a
 * malformed address, a web service that is down and a data server that is down, numbering each
 * message box as it goes. Both tests run inside Child.Run and kill the server in finally, so a
 * failed assertion leaves no process behind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using RC;
using Xunit;

namespace TORBENIA.Tests
{
    /// <summary>Send to cloud: UploadForm against the stand-in servers (stubs/CloudServer), started on free ports.</summary>
    public class CloudTests
    {
        [Fact]
        public void Send_to_cloud_gets_an_id_and_sends_every_reading_but_the_error_ones()
        {
            Child.Run(() =>
            {
                // The first port goes to the SOAP listener and the second to the TCP data
                // listener, in Server's parameter order.
                int[] ports = FreePorts(2);
                var output = new List<string>();
                var server = Server(ports[0], ports[1], output);
                try
                {
                    // SaveAddresses takes the TCP port first, so the indices are swapped relative
                    // to Server; passing them in Server's order would point the data connection at
                    // the web service.
                    SaveAddresses(ports[1], ports[0]);
                    // 110 is the logger's error value: counted as done, never sent.
                    string[] lines = App.Series(6, i => i == 3 ? "110.2" : (-5.5 + 3.1 * i).ToString("0.0", CultureInfo.InvariantCulture));
                    // For i = 0..5 the values are -5.5, -2.4, 0.7, 110.2, 6.9 and 10.0. Only index
                    // 3 is the error value, so five readings should reach the server.
                    App.Logger(lines);
                    var main = App.Download(6);
                    Ui.Click(Ui.F<PictureBox>(main, "pboxSendToCloud"));
                    var up = Ui.Form<UploadForm>();

                    Ui.Click(Ui.F<Button>(up, "btnGetId"));
                    // The test takes the start button becoming enabled as the sign that the id has
                    // arrived, and reads the label only after that.
                    Ui.WaitFor(() => Ui.F<Button>(up, "btnStartUpload").Enabled, "the collector id");
                    string id = Ui.Get(() => Ui.F<Label>(up, "lblId").Text);
                    // The stub numbers serials as 8001 followed by four digits, so the first
                    // serial it sees gets 80010001; Substring(4) drops the "ID: " prefix.
                    Assert.Matches("^ID: 8001....$", id);
                    id = id.Substring(4);

                    Ui.Click(Ui.F<Button>(up, "btnStartUpload"));
                    Ui.WaitMessage(Language.LNG_Success);
                    // 6/6 counts the error reading as done even though it is not sent.
                    Assert.Equal("6/6", Ui.Get(() => Ui.F<Label>(up, "lblProgress").Text));
                    Assert.Equal(new[] { Language.LNG_Success }, Ui.Messages);

                    // The heartbeat sends the first reading once more, before the upload.
                    var sent = lines.Where(l => !l.EndsWith("110.2")).Select(l => "B3 " + id + " " + l.Replace(';', ' ')).ToList();
                    // Each expected line is what the stub prints for an accepted packet: "B3", the
                    // id, then the reading with its ';' turned into a space. The first reading is
                    // placed twice at the front.
                    sent.Insert(0, sent[0]);
                    // Server output arrives asynchronously through OutputDataReceived, so the test
                    // polls for the count before comparing. It takes the same lock as the handler
                    // that fills the list.
                    Ui.WaitFor(() => { lock (output) return output.Count(l => l.StartsWith("B3 ")) >= sent.Count; }, "the readings on the server");
                    // The comparison is ordered, so the readings must reach the server in the
                    // logger's order.
                    lock (output) Assert.Equal(sent, output.Where(l => l.StartsWith("B3 ")));
                }
                finally
                {
                    // Runs even when an assertion fails, so no server process outlives the test.
                    server.Kill();
                }
            });
        }

        [Fact]
        public void Send_to_cloud_refuses_a_bad_address_a_server_down_and_no_recording()
        {
            Child.Run(() =>
            {
                var main = App.Start();
                var pbox = Ui.F<PictureBox>(main, "pboxSendToCloud");
                Ui.Click(pbox);
                // With nothing downloaded, the click shows LNG_NullData as the first message and
                // opens no upload form.
                Expect(1, Language.LNG_NullData);
                Assert.Empty(Ui.Get(() => Application.OpenForms.OfType<UploadForm>().ToArray()));

                // The third port is never listened on, so pointing either address at it gives a
                // refused connection.
                int[] ports = FreePorts(3);
                var output = new List<string>();
                var server = Server(ports[0], ports[1], output);
                try
                {
                    SaveAddresses(ports[1], ports[0]);
                    App.Logger(App.Series(3, i => "5.0"));
                    // Waits until one recording is current and frmdataload is set before clicking
                    // again.
                    Ui.WaitFor(() => Communal.CurrDicInformation.Count == 1 && Ui.F<bool>(main, "frmdataload"), "the download");
                    Ui.Click(pbox);
                    var up = Ui.Form<UploadForm>();
                    var getId = Ui.F<Button>(up, "btnGetId");

                    // An address with three parts is rejected as an incorrect server IP, which is
                    // message 2.
                    Ui.Do(() => Ui.F<TextBox>(up, "txtWsIp").Text = "127.0.0");
                    Ui.Click(getId);
                    Expect(2, Language.LNG_ServerIP + Language.LNG_IsNotCorrect);

                    // The web service is down.
                    Ui.Do(() => { Ui.F<TextBox>(up, "txtWsIp").Text = "127.0.0.1"; Ui.F<NumericUpDown>(up, "nudWsPort").Value = ports[2]; });
                    // ports[2] has no listener, so the id request cannot connect to the web
                    // service.
                    Ui.Click(getId);
                    Expect(3, Language.LNG_CannotConnectToServer);

                    // The data server is down: no id, no upload.
                    Ui.Do(() => { Ui.F<NumericUpDown>(up, "nudWsPort").Value = ports[0]; Ui.F<NumericUpDown>(up, "nudPort").Value = ports[2]; });
                    // The web service now answers but the data port has no listener. The test
                    // expects a connection failure, no id in the label and the start button still
                    // off.
                    Ui.Click(getId);
                    Expect(4, Language.LNG_CannotConnectToServer);
                    Assert.False(Ui.Get(() => Ui.F<Button>(up, "btnStartUpload").Enabled));
                    Assert.Equal("ID:", Ui.Get(() => Ui.F<Label>(up, "lblId").Text));
                }
                finally
                {
                    server.Kill();
                }
            });
        }

        /// <summary>The form's saved addresses (app.db, "ip:port:wsIp:wsPort") point it at the stand-in.</summary>
        private static void SaveAddresses(int tcpPort, int soapPort)
        {
            // Overwrites app.db in the child's folder before the form opens; the data server's
            // pair comes before the web service's pair.
            File.WriteAllText(Path.Combine(Child.Dir, "app.db"), "127.0.0.1:" + tcpPort + ":127.0.0.1:" + soapPort);
        }

        /// <summary>Waits for the count-th message box and checks that it begins with text.</summary>
        private static void Expect(int count, string text)
        {
            // Waits until at least count boxes have been shown, then checks the one at index
            // count-1. Each call therefore checks the next message in order, and skipping a number
            // would compare the wrong box.
            Ui.WaitFor(() => { lock (Ui.Messages) return Ui.Messages.Count >= count; }, "message '" + text + "'");
            lock (Ui.Messages) Assert.StartsWith(text, Ui.Messages[count - 1]);
        }

        private static int[] FreePorts(int n)
        {
            // Binding to port 0 lets the system pick a port. All n listeners are open at the same
            // time so the ports differ, and they are stopped afterwards so the server can bind
            // them.
            var listeners = Enumerable.Range(0, n).Select(i => new TcpListener(IPAddress.Loopback, 0)).ToList();
            listeners.ForEach(l => l.Start());
            int[] ports = listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToArray();
            listeners.ForEach(l => l.Stop());
            return ports;
        }

        /// <summary>Starts the stand-in servers (built into the test output) and collects what they print.</summary>
        private static Process Server(int soapPort, int tcpPort, List<string> output)
        {
            // Runs the stub under mono with the SOAP port then the TCP port, which the stub reads
            // as args[0] and args[1].
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Child.Dir, "CloudServer.exe") + "\" " + soapPort + " " + tcpPort)
            {
                // Both redirected: a server left behind must not hold the test host's pipes of the child open.
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // A null Data marks the end of the stream and is skipped. Every other line is also
            // echoed to the test log.
            p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) { output.Add(e.Data); Console.WriteLine("server: " + e.Data); } };
            p.BeginOutputReadLine();
            // The stub prints its first line only after both listeners have started, so that line
            // is the sign it is ready. Without this wait the form could connect before the ports
            // are open.
            Ui.WaitFor(() => { lock (output) return output.Count > 0; }, "the cloud stand-in");
            return p;
        }
    }
}
