/*
 * Manages a serial-attached device that stores phone numbers, remote codes and a country code.
 * Each button handler packs its input into a list and starts a worker thread that calls
 * SendCommand. SendCommand disables the tabs, polls WMI until one of four USB vendor/product pairs
 * appears, finds that device's COM port, and exchanges short CR-LF text commands through SendRecv.
 * SendRecv opens the port, writes one line, gathers the reply through the DataReceived handler and
 * closes the port again. CheckBoardRevision runs before most commands to learn the capacities that
 * pace bulk reads, and all status output goes through UpdateStatus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Management;
using System.Text.RegularExpressions;

namespace Gate
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Phone capacity reported by the device. CheckBoardRevision resets it to 1024 on every
        /// call and replaces it only if the "PHONE-" field parses. It paces the "R" read loop in
        /// SendRecv and gives the free-slot count after a read.
        /// </summary>
        private int PhonesCount = 0;
        /// <summary>
        /// Remote capacity reported by the device. CheckBoardRevision resets it to 0 on every call,
        /// so it stays 0 unless a "REMOTE-" field parses. It paces the "r" read loop and gives the
        /// free-slot count after a remote read.
        /// </summary>
        private int RemotesCount = 0;
        /// <summary>
        /// Divides the capacity when SendRecv works out each read pause, so a capacity equal to
        /// this value gives the full 200 ms step.
        /// </summary>
        private const int ReadPacingDivisor = 1024;
        /// <summary>
        /// First character of the command that SendRecv is sending, or "" for an empty command. The
        /// DataReceived handler reads it, and only "R" stops the handler from signalling
        /// DataReceivedEvent.
        /// </summary>
        private string filter = null;
        /// <summary>
        /// Reply text for the current SendRecv call. SendRecv sets it to "" before writing, and the
        /// handler appends each chunk it decodes.
        /// </summary>
        private string result = null;
        /// <summary>
        /// Manual-reset event that the DataReceived handler signals and SendRecv waits on. It stays
        /// set until SendRecv resets it on the next call.
        /// </summary>
        private ManualResetEvent DataReceivedEvent;
        /// <summary>
        /// One entry per COM-port device, each a three-item list of port name, VID and PID.
        /// UpdateComList rebuilds it, and WaitingForConnection reads it.
        /// </summary>
        private List<List<string>> USBCOMlist;

        public Form1()
        {
            InitializeComponent();

            // Adds the assembly's product version after " v." in the window title.
            this.Text = this.Text + " v." + Application.ProductVersion;

            // Starts unsignalled, so the first wait in SendRecv blocks until data arrives or the
            // timeout ends.
            DataReceivedEvent = new ManualResetEvent(false);
        }

        /// <summary>
        /// Signature that BeginInvoke needs to run SetStatusProgress on the UI thread.
        /// </summary>
        private delegate void d_StatusProgress(string str, int val, bool log);

        /// <summary>
        /// Runs on the UI thread only, through UpdateStatus. It sets the progress bar and status
        /// label, and when log is true it also appends a line with the time to the log box.
        /// </summary>
        private void SetStatusProgress(string str, int val, bool log)
        {
            // A value of 0 hides the bar, so callers pass 0 for plain messages and 0–100 for
            // progress. For example, 25 shows a quarter-filled bar.
            toolStripProgressBar1.Visible = val != 0;
            toolStripProgressBar1.Value = val;
            toolStripStatusLabel1.Text = str;
            if (log)
            {
                // The log box is append-only here; the context menu's Clear is the only way it
                // gets emptied.
                textBox1.AppendText(DateTime.Now.ToLongTimeString() + ": " + str + "\r\n");
            }
        }

        /// <summary>
        /// Safe to call from worker threads because it marshals to the form's thread. BeginInvoke
        /// queues the update and returns at once, so a worker never waits on the UI.
        /// </summary>
        public void UpdateStatus(string str, int val, bool log)
        {
            this.BeginInvoke(new d_StatusProgress(SetStatusProgress), new object[] { str, val, log});
        }
        /// <summary>
        /// Lists every Plug and Play device with no configuration error whose caption holds "(COM".
        /// It records the port name and the VID and PID taken from the device ID.
        /// </summary>
        private void UpdateComList()
        {
            // A fresh list on each call, so ports that have gone away drop out.
            USBCOMlist = new List<List<string>>();

            try
            {
                using (ManagementObjectSearcher objOSDetails = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0"))
                using (ManagementObjectCollection devices = objOSDetails.Get())
                foreach (ManagementObject usb in devices)
                {
                    try
                    {
                        // If a device has no Caption, ToString throws and the inner catch skips
                        // only that device.
                        if (usb["Caption"].ToString().Contains("(COM"))
                        {
                            List<string> usb_temp = new List<string>();
                            string caption = usb["Caption"].ToString();
                            int ix = caption.IndexOf("(COM");
                            // For a caption such as "USB Serial (COM5)", ix points at the
                            // parenthesis, Substring gives "COM5)", and TrimEnd leaves "COM5".
                            string comport = caption.Substring(ix + 1).TrimEnd(')');
                            usb_temp.Add(comport);

                            // For a device ID like "USB\VID_ABCD&PID_1234\..." the four characters
                            // after each tag give "ABCD" and "1234".
                            string deviceId = usb["deviceid"].ToString();
                            int vidIndex = deviceId.IndexOf("VID_");
                            int pidIndex = deviceId.IndexOf("PID_");
                            string vid = "";
                            string pid = "";
                            // If either tag is missing, both stay empty, so the entry never
                            // matches a pair in WaitingForConnection.
                            if (vidIndex != -1 && pidIndex != -1)
                            {
                                vid = deviceId.Substring(vidIndex + 4, 4);
                                pid = deviceId.Substring(pidIndex + 4, 4);
                            }
                            usb_temp.Add(vid);
                            usb_temp.Add(pid);
                            USBCOMlist.Add(usb_temp);
                        }
                    }
                    catch { }
                }
            }
            catch (ManagementException ex)
            {
                // A WMI failure is shown to the user. The list keeps whatever was collected before
                // the failure.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns true if the text of any Win32_USBControllerDevice association contains "VID_" +
        /// vid + "&amp;PID_" + dev. The match is a plain case-sensitive substring test.
        /// </summary>
        private bool IsAttached(string vid, string dev)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_USBControllerDevice"))
            {
                using (ManagementObjectCollection usbDevices = searcher.Get())
                {
                    foreach (ManagementBaseObject usb in usbDevices)
                    {
                        string s = Convert.ToString(usb);
                        if (s.Contains("VID_" + vid + "&PID_" + dev))
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Polls every 500 ms until one of four VID/PID pairs is attached or timeout ms have
        /// passed. It then rebuilds the COM list and returns the port name of the first entry with
        /// that pair, or null. With a timeout of 10000 that is at most 20 polls, plus the time the
        /// WMI queries take.
        /// </summary>
        private string WaitingForConnection(int timeout)
        {
            // 0 means no pair was found. No switch case matches 0, so the method then falls
            // through to null.
            int VID = 0;
            const int VID1 = 1;
            const int VID2 = 2;
            const int VID3 = 3;
            const int VID4 = 4;

            UpdateStatus("Поиск устройства...", 0, true);
            for (int i = 0; i < timeout; i += 500)
            {
                // The pairs are checked in a fixed order, so if several devices are attached the
                // earliest pair in this order wins.
                if (IsAttached("10C4", "EA60"))
                {
                    VID = VID1;
                    break;
                }
                if (IsAttached("11CA", "0211"))
                {
                    VID = VID2;
                    break;
                }
                if (IsAttached("11CA", "0212"))
                {
                    VID = VID3;
                    break;
                }
                if (IsAttached("1A86", "55D4"))
                {
                    VID = VID4;
                    break;
                }

                Thread.Sleep(500);
                // Progress is (100 * i) / timeout; for example, i = 5000 of 10000 gives 50. Only
                // the first wait (i == 0) is written to the log, so the log gets one line, not
                // twenty.
                UpdateStatus("Ожидание подключения", (100 * i) / timeout, (i == 0));
            }

            // The port list is read once, after detection, so the port must already be enumerated
            // by the time the pair is seen.
            UpdateComList();

            // Returns the first entry in WMI enumeration order that carries the detected pair.
            foreach (List<string> usb in USBCOMlist)
            {
                switch (VID)
                {
                    case VID1:
                        if (usb[1] == "10C4" && usb[2] == "EA60")
                        {
                            UpdateStatus("Найдено устройство на порте " + usb[0], 0, true);
                            return usb[0];
                        }
                        break;
                    case VID2:
                        if (usb[1] == "11CA" && usb[2] == "0211")
                        {
                            UpdateStatus("Найдено устройство на порте " + usb[0], 0, true);
                            return usb[0];
                        }
                        break;
                    case VID3:
                        if (usb[1] == "11CA" && usb[2] == "0212")
                        {
                            UpdateStatus("Найдено устройство на порте " + usb[0], 0, true);
                            return usb[0];
                        }
                        break;
                    case VID4:
                        if (usb[1] == "1A86" && usb[2] == "55D4")
                        {
                            UpdateStatus("Найдено устройство на порте " + usb[0], 0, true);
                            return usb[0];
                        }
                        break;
                }
            }

            UpdateStatus("Устройство не найдено", 0, true);
            return null;
        }

        /// <summary>
        /// Runs on the serial port's event thread while SendRecv has the port open. It decodes
        /// everything buffered as ASCII and appends it to result.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The pause lets more bytes reach the buffer, so one event collects a larger part of
            // the reply.
            Thread.Sleep(100);

            try
            {
                int count = serialPort1.BytesToRead;
                Byte[] strBuf = new Byte[count];
                serialPort1.Read(strBuf, 0, count);
                // ASCII decoding turns any byte above 0x7F into '?'.
                string str = Encoding.ASCII.GetString(strBuf);
                result += str;

                // For a phone read ("R"), the reply arrives over several events, and SendRecv ends
                // on its own timed loop instead of this signal.
                if (filter != "R") DataReceivedEvent.Set();
            }
            catch { }
        }

        /// <summary>
        /// Opens the port, writes s, collects the reply and closes the port again, so every command
        /// is a separate open/close cycle. It returns the gathered text, or "" if nothing was
        /// signalled in time or any step threw.
        /// </summary>
        public string SendRecv(string s, int timeout)
        {
            try
            {
                // An empty command (used for listening in CMD_RX) leaves filter as "", so the
                // event-wait branch is taken.
                if (s != null && s != "") filter = s.Substring(0, 1); else filter = "";
                result = "";
                serialPort1.ReadTimeout = timeout;
                // Open throws if the port is missing or busy. The catch swallows it, finally
                // closes the port, and the caller gets "".
                serialPort1.Open();
                serialPort1.Write(s);
                // Clears any signal left set by the previous call before this call's handler is
                // attached.
                DataReceivedEvent.Reset();
                // Attached on each call and detached in finally, so the handler runs only while
                // this call has the port open.
                serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
                if (filter == "R")
                {
                    // The loop runs timeout/200 times, but each pause scales with the device's
                    // capacity: 200 * count / ReadPacingDivisor ms. With 1024 phones and a
                    // 10000 ms timeout, that is 50 steps of 200 ms, about 10 s. With 512 phones
                    // each step is 100 ms, about 5 s. With a count of 0 every pause is 0 ms.
                    for (int i = 0; i < timeout; i += 200)
                    {
                        // Not logged, so the read loop moves the bar without adding a log line
                        // each step.
                        UpdateStatus("Чтение номеров", (100 * i) / timeout, false);
                        Thread.Sleep(200 * PhonesCount / ReadPacingDivisor);
                    }
                    return result;
                }
                else if (filter == "r")
                {
                    // The same paced loop as the phone read, scaled by RemotesCount. For example,
                    // 512 gives 100 ms steps; 0 gives no pause at all.
                    for (int i = 0; i < timeout; i += 200)
                    {
                        UpdateStatus("Чтение пультов", (100 * i) / timeout, false);
                        Thread.Sleep(200 * RemotesCount / ReadPacingDivisor);
                    }
                    return result;
                }
                else
                {
                    // Returns as soon as the first chunk is signalled. Text that arrives after
                    // this point is not part of the return value.
                    if (DataReceivedEvent.WaitOne(TimeSpan.FromMilliseconds(timeout)))
                    {
                        return result;
                    }
                }

            }
            catch { }
            finally
            {
                // Runs on every path, including the returns inside try, so the port is closed
                // before the next SendRecv opens it.
                serialPort1.Close();
                serialPort1.DataReceived -= serialPort_DataReceived;
            }

            // Callers test the reply with Contains, so "" makes every success check fail.
            return "";
        }

        /// <summary>
        /// Operations that SendCommand dispatches. Phone operations use an uppercase command
        /// letter, and the matching remote operation uses the same letter in lowercase.
        /// </summary>
        private enum Cmd
        {
            CMD_WRITE_SINGLE,
            CMD_WRITE_LIST,
            CMD_CHECK,
            CMD_READ,
            CMD_DELETE,
            CMD_ERASE,
            CMD_RX,
            CMD_REM_WRITE_SINGLE,
            CMD_REM_WRITE_LIST,
            CMD_REM_CHECK,
            CMD_REM_READ,
            CMD_REM_DELETE,
            CMD_REM_ERASE,
            CMD_CCODE_READ,
            CMD_CCODE_WRITE
        };

        /// <summary>
        /// Tells SendCommand and CheckBoardRevision which error text to show: missing phone,
        /// missing remote, or unsupported feature.
        /// </summary>
        private enum CmdType
        {
            Phone,
            Remote,
            CountryCode
        };

        /// <summary>
        /// Sends "i" and reads the capacities from its reply. For "...PHONE-512,REMOTE-256\r\n",
        /// PhonesCount becomes 512 and RemotesCount becomes 256. It returns true only when the
        /// reply contains "REMOTE", so remote and country-code commands stop on false, while phone
        /// commands call it just for the counts.
        /// </summary>
        private bool CheckBoardRevision(CmdType t)
        {
            PhonesCount = 1024;
            RemotesCount = 0;

            // Uses its own open/close cycle, with a 1000 ms wait for the first chunk.
            string answ = SendRecv("i\r\n", 1000);
            if (answ.Contains("PHONE"))
            {
                // Drops everything up to and including "PHONE-". For "PHONE-512,REMOTE-256", p
                // becomes "512,REMOTE-256".
                string p = answ.Remove(0, answ.IndexOf("PHONE-") + 6);

                // The field ends at the first comma or CR, so "512,REMOTE-256" becomes "512".
                int k = p.IndexOf(',');
                if (k >= 0) p = p.Remove(k);

                k = p.IndexOf('\r');
                if (k >= 0) p = p.Remove(k);

                p = p.TrimEnd('\r', '\n');

                // If anything other than digits is left between "PHONE-" and the delimiter, the
                // default stays.
                int count;
                if (Int32.TryParse(p, out count)) PhonesCount = count;
            }

            if (answ.Contains("REMOTE"))
            {
                // Same cut as for the phone field. For "REMOTE-256\r\n", r becomes "256".
                string r = answ.Remove(0, answ.IndexOf("REMOTE-") + 7);

                int j = r.IndexOf(',');
                if (j >= 0) r = r.Remove(j);

                j = r.IndexOf('\r');
                if (j >= 0) r = r.Remove(j);

                int count;
                if (Int32.TryParse(r, out count)) RemotesCount = count;

                // True whenever "REMOTE" is present, even if the number did not parse and
                // RemotesCount stays 0.
                return true;
            }
            else
            {
                // Phone callers get false with no message, so their commands continue.
                if (t == CmdType.Remote)
                    MessageBox.Show("Устройство не поддерживает работу с пультами", "Ошибка");
                else if (t == CmdType.CountryCode)
                    MessageBox.Show("Устройство не поддерживает код страны", "Ошибка");

                return false;
            }
        }

        /// <summary>
        /// Runs on a worker thread. It checks the input, disables the tabs, finds the device, runs
        /// one command and enables the tabs again. The list carries the input and, for reads, is
        /// cleared and refilled with what the device returned. Reads can start a second SendCommand
        /// for the list write and wait for it.
        /// </summary>
        private void SendCommand(CmdType tp, Cmd cmd, ref List<string> phone)
        {
            // CMD_RX is exempt because it sends no data. Every other command needs at least one
            // element.
            if (cmd != Cmd.CMD_RX)
            {
                if (phone == null || phone.Count == 0)
                {
                    // A CountryCode command with an empty list returns without any status message.
                    if (tp == CmdType.Phone)
                        UpdateStatus("Не указан номер телефона", 0, true);
                    else if (tp == CmdType.Remote)
                        UpdateStatus("Не указан код пульта", 0, true);

                    return;
                }
            }

            // Invoke blocks until the UI thread applies it, so no tab button can start a second
            // command after this point.
            tabControl1.Invoke((MethodInvoker)delegate { tabControl1.Enabled = false; });

            // Up to about 10 s of polling. Each status line it writes shows up while the tabs are
            // disabled.
            string PortName = WaitingForConnection(10000);
            if (PortName == null)
            {
                MessageBox.Show("Не удалось выполнить операцию", "Ошибка");
                tabControl1.Invoke((MethodInvoker)delegate { tabControl1.Enabled = true; });
                return;
            }
            else
            {
                // Set before any SendRecv, because each of those calls opens the port by this
                // name.
                serialPort1.PortName = PortName;
            }

            string s = null;
            string answ = null;

            switch (cmd)
            {
                case Cmd.CMD_CCODE_READ:
                    {
                        // Needs a device whose info reply contains "REMOTE".
                        if (!CheckBoardRevision(CmdType.CountryCode)) break;

                        UpdateStatus("Считывание кода страны", 0, true);
                        answ = SendRecv("f\r\n", 1000);

                        // The reply starts with the echoed 'f'. For "f 44\r\n", the text after the
                        // first 'f' becomes "44" once trimmed and stripped of spaces, and the box
                        // shows "+44".
                        if (answ.Contains("f"))
                        {
                            answ = answ.Substring(answ.IndexOf('f') + 1);
                            answ = answ.TrimEnd('\r', '\n').Replace(" ", "");
                            // Invoke is needed because controls can only be changed on the UI
                            // thread.
                            textBoxCountryCode.Invoke(new MethodInvoker(delegate { textBoxCountryCode.Text = "+" + answ; }));
                            UpdateStatus("Считан код страны: +" + answ, 0, true);
                        }
                        else
                        {
                            UpdateStatus("Не удалось считать код страны", 0, true);
                        }
                    }
                    break;

                case Cmd.CMD_CCODE_WRITE:
                    {
                        // Only the emptiness of the passed value is checked here. The command
                        // itself is built from the text box.
                        if (phone == null || phone.Count != 1 || phone[0] == null || phone[0] == "")
                        {
                            UpdateStatus("Пустое поле кода", 0, true);
                            break;
                        }

                        if (!CheckBoardRevision(CmdType.CountryCode)) break;

                        UpdateStatus("Установка кода страны", 0, true);
                        // Leading '+' signs are stripped. For example, "+44" becomes "F44\r\n".
                        s = "F" + textBoxCountryCode.Text.TrimStart('+') + "\r\n";
                        answ = SendRecv(s, 1000);

                        // Success means the full command came back. Substring(n + 1) drops the
                        // 'F', and the text is cut at the first CR, so "F44\r\n" reports "44".
                        if (answ.Contains(s))
                        {
                            int n = answ.IndexOf(s);
                            answ = answ.Substring(n + 1);
                            answ = answ.Substring(0, answ.IndexOf('\r'));
                            UpdateStatus("Установлен код страны: +" + answ, 0, true);
                        }
                        else
                        {
                            UpdateStatus("Не удалось считать код страны", 0, true);
                        }
                    }
                    break;

                // Sends nothing and listens ten times for 500 ms each, about 5 s in all, for a
                // line starting "RF: ".
                case Cmd.CMD_RX:

                    if (!CheckBoardRevision(CmdType.Remote)) break;

                    // Cleared first, so an empty box after the wait means no code was received.
                    textBoxRemoteRx.Invoke(new MethodInvoker(delegate { textBoxRemoteRx.Text = ""; }));

                    UpdateStatus("Ожидание пульта", 0, true);

                    string remote = "";
                    for (int k = 0; k < 10; k++)
                    {
                        answ = SendRecv("", 500);

                        if (answ.Contains("RF: "))
                        {
                            // Takes the text after "RF: ", trims line ends and removes spaces.
                            // Cutting at the first CR keeps only the first code if several lines
                            // arrived. For example, "RF: 1A2B3C\r\n" becomes "1A2B3C".
                            remote = answ.Substring(answ.IndexOf("RF:") + 4);
                            remote = remote.TrimEnd('\r', '\n').Replace(" ", "");

                            int l = remote.IndexOf('\r');
                            if (l >= 0)
                            {
                                remote = remote.Substring(0, l);
                            }

                            textBoxRemoteRx.Invoke((MethodInvoker)delegate { textBoxRemoteRx.Text = remote; });
                            UpdateStatus("Принят пульт: " + remote, 0, true);

                            break;
                        }
                    }

                    if (remote == "") UpdateStatus("Пульт не принят", 0, true);

                    break;

                // The revision result is not checked, so devices without remote support still run
                // the phone check.
                case Cmd.CMD_CHECK:

                    CheckBoardRevision(CmdType.Phone);

                    UpdateStatus("Проверка номера " + phone[0], 0, true);

                    s = "C" + phone[0] + "\r\n";
                    answ = SendRecv(s, 1000);
                    // "ADMIN" is tested before the echo, so that message wins even if the echo is
                    // also present.
                    if (answ.Contains("ADMIN"))
                    {
                        UpdateStatus("Проверка невозможна. Не записан номер администратора", 0, true);
                    }
                    else if (answ.Contains(s))
                        UpdateStatus("Номер присутствует", 0, true);
                    else
                        UpdateStatus("Номер отсутствует", 0, true);
                    break;

                // Remote replies have no "ADMIN" case; only the echo decides.
                case Cmd.CMD_REM_CHECK:

                    if (!CheckBoardRevision(CmdType.Remote)) break;

                    UpdateStatus("Проверка пульта " + phone[0], 0, true);

                    s = "c" + phone[0] + "\r\n";
                    answ = SendRecv(s, 1000);

                    if (answ.Contains(s))
                        UpdateStatus("Пульт присутствует", 0, true);
                    else
                        UpdateStatus("Пульт отсутствует", 0, true);
                    break;

                // The device's answer tells apart a number that was written from one it refused.
                // The message for a refusal covers both a failure and a number that already
                // exists.
                case Cmd.CMD_WRITE_SINGLE:

                    CheckBoardRevision(CmdType.Phone);

                    UpdateStatus("Запись номера " + phone[0], 0, true);

                    s = "W" + phone[0] + "\r\n";
                    answ = SendRecv(s, 1000);

                    if (answ.Contains("ADMIN"))
                    {
                        UpdateStatus("Запись невозможна. Не записан номер администратора", 0, true);
                    }
                    else if (answ.Contains(s))
                        UpdateStatus("Номер записан", 0, true);
                    else
                        UpdateStatus("Номер не записан или уже существует", 0, true);
                    break;

                // Same echo test as the phone write, without the "ADMIN" branch.
                case Cmd.CMD_REM_WRITE_SINGLE:

                    if (!CheckBoardRevision(CmdType.Remote)) break;

                    UpdateStatus("Запись пульта " + phone[0], 0, true);

                    s = "w" + phone[0] + "\r\n";
                    answ = SendRecv(s, 1000);

                    if (answ.Contains(s))
                        UpdateStatus("Пульт записан", 0, true);
                    else
                        UpdateStatus("Пульт не записан или уже существует", 0, true);
                    break;

                // A missing echo is reported both when the delete failed and when the number was
                // not stored.
                case Cmd.CMD_DELETE:

                    CheckBoardRevision(CmdType.Phone);

                    UpdateStatus("Удаление номера " + phone[0], 0, true);

                    s = "D" + phone[0] + "\r\n";
                    answ = SendRecv(s, 1000);
                    if (answ.Contains("ADMIN"))
                    {
                        UpdateStatus("Удаление невозможно. Не записан номер администратора", 0, true);
                    }
                    else if (answ.Contains(s))
                        UpdateStatus("Номер удален", 0, true);
                    else
                        UpdateStatus("Номер не удален или не существует", 0, true);
                    break;

                case Cmd.CMD_REM_DELETE:

                    if (!CheckBoardRevision(CmdType.Remote)) break;

                    UpdateStatus("Удаление пульта " + phone[0], 0, true);

                    s = "d" + phone[0] + "\r\n";
                    answ = SendRecv(s, 1000);
                    if (answ.Contains(s))
                        UpdateStatus("Пульт удален", 0, true);
                    else
                        UpdateStatus("Пульт не удален или не существует", 0, true);
                    break;

                // A 4000 ms wait allows for a slower erase. The confirmation dialog appears only
                // after the device has answered the info request.
                case Cmd.CMD_ERASE:
                    {
                        CheckBoardRevision(CmdType.Phone);

                        // The dialog is shown from the worker thread. Any answer other than Yes
                        // cancels before anything is sent.
                        if (MessageBox.Show("Память номеров будет полностью очищена\r\nВы уверены?", "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                        {
                            UpdateStatus("Очистка памяти отменена", 0, true);
                            break;
                        }

                        UpdateStatus("Очистка памяти", 0, true);

                        s = "ERASE\r\n";
                        answ = SendRecv(s, 4000);

                        if (answ.Contains("ADMIN"))
                        {
                            UpdateStatus("Очистка памяти невозможна. Не записан номер администратора", 0, true);
                        }
                        else if (answ.Contains(s))
                            UpdateStatus("Память номеров очищена", 0, true);
                        else
                            UpdateStatus("Не удалось очистить память номеров", 0, true);
                    }
                    break;

                // Returns without a dialog if the device does not report remote support.
                case Cmd.CMD_REM_ERASE:
                    {
                        if (!CheckBoardRevision(CmdType.Remote)) break;

                        if (MessageBox.Show("Память пультов будет полностью очищена\r\nВы уверены?", "Предупреждение", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                        {
                            UpdateStatus("Очистка памяти отменена", 0, true);
                            break;
                        }

                        UpdateStatus("Очистка памяти", 0, true);

                        s = "eRASE\r\n";
                        answ = SendRecv(s, 4000);

                        if (answ.Contains(s))
                            UpdateStatus("Память пультов очищена", 0, true);
                        else
                            UpdateStatus("Не удалось очистить память пультов", 0, true);
                    }
                    break;

                // Writes each entry with up to three tries and a 2000 ms wait each. An echo counts
                // as success. A bare "W\r\n" means refused (already stored or memory full) and is
                // not retried. A third failure puts the entry on the failed list. "ADMIN" stops
                // the whole list.
                case Cmd.CMD_WRITE_LIST:
                    {
                        CheckBoardRevision(CmdType.Phone);

                        List<string> lstFailed = new List<string>();
                        bool Finished = false;
                        for (int i = 0; i < phone.Count && !Finished; i++)
                        {
                            // Progress comes from entries already done. With 4 entries the bar
                            // shows 0, 25, 50 and 75.
                            int n = 100 * i / phone.Count;
                            for (int j = 0; j < 3; j++)
                            {
                                UpdateStatus("Запись номера " + phone[i] + (j > 0 ? ". Попытка " + (j+1).ToString() : ""), n, true);

                                s = "W" + phone[i] + "\r\n";
                                answ = SendRecv(s, 2000);

                                if (answ.Contains("ADMIN"))
                                {
                                    UpdateStatus("Запись невозможна. Не записан номер администратора", 0, true);
                                    Finished = true;
                                    break;
                                }
                                if (answ.Contains(s))
                                {
                                    UpdateStatus("Номер записан", n, true);
                                    break;
                                }
                                else if (answ.Contains("W\r\n"))
                                {
                                    UpdateStatus("Номер уже существует или недостаточно места", n, true);
                                    break;
                                }
                                else if (j == 2)
                                {
                                    UpdateStatus("Номер не записан", n, true);
                                    lstFailed.Add(phone[i]);
                                }

                                // Reached only when a try did not break out, including the third,
                                // so each failed try adds 1 s.
                                Thread.Sleep(1000);
                            }
                        }

                        // After "ADMIN" the message from the loop is the last one, so nothing more
                        // is reported.
                        if (Finished)
                        {
                        }
                        else if (lstFailed.Count > 0)
                        {
                            UpdateStatus("Некоторые номера не записаны:", 0, true);
                            for (int i = 0; i < lstFailed.Count; i++)
                            {
                                UpdateStatus(lstFailed[i], 0, true);
                            }
                        }
                        else
                            UpdateStatus("Все номера переданы в устройство", 0, true);
                    }
                    break;

                // Same retry scheme as the phone list, with "w" commands and no "ADMIN" case.
                case Cmd.CMD_REM_WRITE_LIST:
                    {
                        if (!CheckBoardRevision(CmdType.Remote)) break;

                        List<string> lstFailed = new List<string>();
                        bool Finished = false;
                        for (int i = 0; i < phone.Count && !Finished; i++)
                        {
                            int n = 100 * i / phone.Count;
                            for (int j = 0; j < 3; j++)
                            {
                                UpdateStatus("Запись пульта " + phone[i] + (j > 0 ? ". Попытка " + (j + 1).ToString() : ""), n, true);

                                s = "w" + phone[i] + "\r\n";
                                answ = SendRecv(s, 2000);

                                if (answ.Contains(s))
                                {
                                    UpdateStatus("Пульт записан", n, true);
                                    break;
                                }
                                else if (answ.Contains("w\r\n"))
                                {
                                    UpdateStatus("Пульт уже существует или недостаточно места", n, true);
                                    break;
                                }
                                else if (j == 2)
                                {
                                    UpdateStatus("Пульт не записан", n, true);
                                    lstFailed.Add(phone[i]);
                                }

                                Thread.Sleep(1000);
                            }
                        }

                        if (Finished)
                        {
                        }
                        else if (lstFailed.Count > 0)
                        {
                            UpdateStatus("Некоторые пульты не записаны:", 0, true);
                            for (int i = 0; i < lstFailed.Count; i++)
                            {
                                UpdateStatus(lstFailed[i], 0, true);
                            }
                        }
                        else
                            UpdateStatus("Все пульты переданы в устройство", 0, true);
                    }
                    break;

                // Reads all numbers with the paced 10000 ms read, keeps the lines that look like
                // numbers, and shows them in a table. A confirmed table is written back as a list
                // write.
                case Cmd.CMD_READ:

                    CheckBoardRevision(CmdType.Phone);

                    UpdateStatus("Чтение номеров", 0, true);

                    s = "R\r\n";

                    answ = SendRecv(s, 10000);

                    // Clears the caller's list, so it holds only the numbers parsed from this
                    // read.
                    phone.Clear();

                    if (answ.Contains("ADMIN"))
                    {
                        UpdateStatus("Считывание невозможно. Не записан номер администратора", 0, true);
                    }
                    else
                    {
                        if (answ.Contains(s))
                        {
                            string[] strings = answ.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string readString in strings)
                            {
                                // Matches lines that start "R+" followed by 5 to 14 digits. The
                                // end is not anchored, so trailing text stays. Substring(1) drops
                                // only the 'R'; for example, "R+12345678901" gives "+12345678901".
                                Regex regx = new Regex(@"^R\+\d{5,14}");
                                if (regx.IsMatch(readString))
                                    phone.Add(readString.Substring(1));
                            }
                        }

                        // Free space is capacity minus count. For example, 1024 - 10 reports 1014.
                        UpdateStatus("Номера считаны. Всего " + phone.Count + ", свободно " + (PhonesCount - phone.Count).ToString(), 0, true);
                        PhoneTable phoneTable = new PhoneTable(PhoneTable.TableType.Phone, phone, this);
                        phoneTable.StartPosition = FormStartPosition.CenterParent;
                        // If the table is confirmed, the edited list is written back on a new
                        // thread as a list write. This call waits for it, so the tabs stay
                        // disabled until the write ends.
                        if (phoneTable.ShowDialog() == DialogResult.OK)
                        {
                            Thread RemovingThread = new Thread(() =>
                            {
                                SendCommand(CmdType.Phone, Cmd.CMD_WRITE_LIST, ref phoneTable.Phones);
                            });
                            RemovingThread.Start();
                            RemovingThread.Join();
                        }
                    }
                    break;

                // Same flow as the number read, but with "r", the remote capacity and the remote
                // table.
                case Cmd.CMD_REM_READ:

                    if (!CheckBoardRevision(CmdType.Remote)) break;

                    UpdateStatus("Чтение пультов", 0, true);

                    s = "r\r\n";
                    answ = SendRecv(s, 10000);

                    phone.Clear();

                    if (answ.Contains(s))
                    {
                        string[] strings = answ.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string readString in strings)
                        {
                            // Matches lines that start 'r' followed by 6 to 8 hex digits.
                            // Substring(1) drops the 'r', so "rA1B2C3" gives "A1B2C3".
                            Regex regx = new Regex(@"^r[0-9a-fA-F]{6,8}");
                            if (regx.IsMatch(readString))
                                phone.Add(readString.Substring(1));
                        }
                    }

                    UpdateStatus("Пульты считаны. Всего " + phone.Count + ", свободно " + (RemotesCount - phone.Count).ToString(), 0, true);
                    PhoneTable remoteTable = new PhoneTable(PhoneTable.TableType.Remote, phone, this);
                    remoteTable.StartPosition = FormStartPosition.CenterParent;
                    // As with numbers, a confirmed table is written back and this thread waits for
                    // it before enabling the tabs.
                    if (remoteTable.ShowDialog() == DialogResult.OK)
                    {
                        Thread RemovingThread = new Thread(() =>
                        {
                            SendCommand(CmdType.Remote, Cmd.CMD_REM_WRITE_LIST, ref remoteTable.Phones);
                        });
                        RemovingThread.Start();
                        RemovingThread.Join();
                    }
                    break;
            }

            // Reached after every case, including the breaks on a failed revision check or a
            // cancelled dialog, so the tabs come back in all of those cases.
            tabControl1.Invoke((MethodInvoker)delegate { tabControl1.Enabled = true; });
        }

        /// <summary>
        /// Empty text gives an empty list, so SendCommand reports the missing number. The command
        /// runs on a new thread, so the UI stays responsive.
        /// </summary>
        private void buttonCheck_Click(object sender, EventArgs e)
        {
            List<string> phone = new List<string>();
            if (textBoxCheck.Text != null && textBoxCheck.Text != "")
                phone.Add(textBoxCheck.Text);

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Phone, Cmd.CMD_CHECK, ref phone);
            });
            WritingThread.Start();
        }

        /// <summary>
        /// Copies the number typed for adding into the check box.
        /// </summary>
        private void textBoxAdd_TextChanged(object sender, EventArgs e)
        {
            textBoxCheck.Text = textBoxAdd.Text;
        }

        /// <summary>
        /// Same pattern as the check button: a list of at most one number, sent on a new thread.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            List<string> phone = new List<string>();
            if (textBoxAdd.Text != null && textBoxAdd.Text != "")
                phone.Add(textBoxAdd.Text);

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Phone, Cmd.CMD_WRITE_SINGLE, ref phone);
            });
            WritingThread.Start();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            List<string> phone = new List<string>();
            if (textBoxDelete.Text != null && textBoxDelete.Text != "")
                phone.Add(textBoxDelete.Text);

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Phone, Cmd.CMD_DELETE, ref phone);
            });
            WritingThread.Start();
        }

        private void buttonDeleteAll_Click(object sender, EventArgs e)
        {
            // The list must be nonempty to pass SendCommand's input check. CMD_ERASE never reads
            // it.
            List<string> phone = new List<string>() { "spare" };

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Phone, Cmd.CMD_ERASE, ref phone);
            });
            WritingThread.Start();
        }

        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            // Nonempty to pass the input check. CMD_READ clears it and fills it with the numbers
            // it reads.
            List<string> phone = new List<string>() { "spare" };

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Phone, Cmd.CMD_READ, ref phone);
            });
            WritingThread.Start();
        }

        /// <summary>
        /// The table is shown modally on the UI thread. Only OK starts the list write. This handler
        /// does not wait for that thread.
        /// </summary>
        private void buttonAddList_Click(object sender, EventArgs e)
        {
            PhoneTable table = new PhoneTable(PhoneTable.TableType.Phone);
            table.StartPosition = FormStartPosition.CenterParent;
            if (table.ShowDialog() != DialogResult.OK)
            {
                UpdateStatus("Запись номеров отменена", 0, true);
                return;
            }

            Thread AddingThread = new Thread(() =>
            {
                SendCommand(CmdType.Phone, Cmd.CMD_WRITE_LIST, ref table.Phones);
            });
            AddingThread.Start();
        }

        /// <summary>
        /// Copies the number typed for deleting into the check box.
        /// </summary>
        private void textBoxDelete_TextChanged(object sender, EventArgs e)
        {
            textBoxCheck.Text = textBoxDelete.Text;
        }

        /// <summary>
        /// Copies the selected log text, or the whole log if nothing is selected. SetDataObject
        /// does not keep the data after the application exits and retries 5 times, 250 ms apart.
        /// Because the clipboard is cleared first, it ends up empty when the log is empty, and
        /// errors are ignored.
        /// </summary>
        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            try
            {
                if (textBox1.SelectedText != null && textBox1.SelectedText != "")
                    Clipboard.SetDataObject(textBox1.SelectedText, false, 5, 250);
                else
                    if (textBox1.Text != null && textBox1.Text != "")
                        Clipboard.SetDataObject(textBox1.Text, false, 5, 250);
            }
            catch { }
        }

        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            // Refresh repaints the box at once.
            textBox1.Clear();
            textBox1.Refresh();
        }

        /// <summary>
        /// CMD_RX skips the input check and never reads this list.
        /// </summary>
        private void buttonRx_Click(object sender, EventArgs e)
        {
            List<string> remote = new List<string>();
            if (textBoxAdd.Text != null && textBoxAdd.Text != "")
                remote.Add(textBoxAdd.Text);

            Thread ReadingThread = new Thread(() =>
            {
                SendCommand(CmdType.Remote, Cmd.CMD_RX, ref remote);
            });
            ReadingThread.Start();
        }

        /// <summary>
        /// Saves the code shown in the receive box, which CMD_RX fills or the user types.
        /// </summary>
        private void buttonRemoteRxSave_Click(object sender, EventArgs e)
        {
            List<string> remote = new List<string>();
            if (textBoxRemoteRx.Text != null && textBoxRemoteRx.Text != "")
                remote.Add(textBoxRemoteRx.Text);

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Remote, Cmd.CMD_REM_WRITE_SINGLE, ref remote);
            });
            WritingThread.Start();
        }

        private void buttonRemoteRxCheck_Click(object sender, EventArgs e)
        {
            List<string> remote = new List<string>();
            if (textBoxRemoteRx.Text != null && textBoxRemoteRx.Text != "")
                remote.Add(textBoxRemoteRx.Text);

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Remote, Cmd.CMD_REM_CHECK, ref remote);
            });
            WritingThread.Start();
        }

        private void buttonRemoteRxDelete_Click(object sender, EventArgs e)
        {
            List<string> remote = new List<string>();
            if (textBoxRemoteRx.Text != null && textBoxRemoteRx.Text != "")
                remote.Add(textBoxRemoteRx.Text);

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Remote, Cmd.CMD_REM_DELETE, ref remote);
            });
            WritingThread.Start();
        }

        private void buttonRemoteErase_Click(object sender, EventArgs e)
        {
            // Nonempty to pass the input check. CMD_REM_ERASE never reads it.
            List<string> remote = new List<string>() { "spare" };

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Remote, Cmd.CMD_REM_ERASE, ref remote);
            });
            WritingThread.Start();
        }

        private void buttonRemoteRead_Click(object sender, EventArgs e)
        {
            // Nonempty to pass the input check. CMD_REM_READ clears it and refills it with the
            // codes it reads.
            List<string> remote = new List<string>() { "spare" };

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.Remote, Cmd.CMD_REM_READ, ref remote);
            });
            WritingThread.Start();
        }

        /// <summary>
        /// Same as adding numbers as a list, but with the remote table and remote write commands.
        /// </summary>
        private void buttonRemoteWrite_Click(object sender, EventArgs e)
        {
            PhoneTable table = new PhoneTable(PhoneTable.TableType.Remote);
            table.StartPosition = FormStartPosition.CenterParent;
            if (table.ShowDialog() != DialogResult.OK)
            {
                UpdateStatus("Запись пультов отменена", 0, true);
                return;
            }

            Thread AddingThread = new Thread(() =>
            {
                SendCommand(CmdType.Remote, Cmd.CMD_REM_WRITE_LIST, ref table.Phones);
            });
            AddingThread.Start();
        }

        private void buttonGetCountry_Click(object sender, EventArgs e)
        {
            // The box text is added even when it is empty, so the one-element list passes the
            // input check. CMD_CCODE_READ does not read it.
            List<string> code = new List<string>();

            code.Add(textBoxCountryCode.Text);

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.CountryCode, Cmd.CMD_CCODE_READ, ref code);
            });
            WritingThread.Start();
        }

        private void buttonSetCountry_Click(object sender, EventArgs e)
        {
            List<string> code = new List<string>();
            // Added even when empty, so CMD_CCODE_WRITE reports the empty field itself.
            code.Add(textBoxCountryCode.Text);

            Thread WritingThread = new Thread(() =>
            {
                SendCommand(CmdType.CountryCode, Cmd.CMD_CCODE_WRITE, ref code);
            });
            WritingThread.Start();
        }
    }
}
