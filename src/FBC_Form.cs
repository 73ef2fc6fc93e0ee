/*
 * Drives a serial flash device from a Windows form. Connect opens the chosen port at 9600 baud and
 * starts a handshake in which each reply read by the serial DataReceived handler triggers the next
 * query (I, then V, then P), while the UI thread waits about a second and then checks the stored
 * model name. Start reads the numeric fields and saves them, with the mirror-lockup state, to a
 * settings file that the next successful connect loads back. It then sends the brightness and
 * hands the timed series to a BackgroundWorker, whose DoWork reports either bar positions or
 * status codes above 100 through ProgressChanged. The cycleIsInProgress flag, BarStep,
 * ActualFlatNumber and the timing fields are shared between the UI thread and the worker.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;

using Belrorel_logger;

namespace LorviNo
{
    public partial class FBC_Form : Form
    {
        /// <summary>
        /// Created in the constructor before getAvailablePorts, which writes to it; most handlers
        /// log through it.
        /// </summary>
        Logger logger;

        /// <summary>
        /// Settings folder under the roaming application data. The string ends in backslashes so
        /// "Data.txt" can be joined by plain concatenation in both the connect and start handlers.
        /// </summary>
        string strCfgPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorviNo\\\\");
        /// <summary>
        /// Set on the serial thread by the "I" reply and read by ConnectBtn_Click after its wait;
        /// it must equal "FBC" for the connection to be kept.
        /// </summary>
        string ModellName;
        /// <summary>
        /// Set by the "V" reply and only shown in the status box after a successful identification.
        /// </summary>
        string VersionNumber;

        string statusMessageWrited;

        /// <summary>
        /// Timing values in milliseconds, copied from the numeric fields on Start and also by
        /// DelayNUD_ValueChanged; DoWork reads them on every flat.
        /// </summary>
        int ExpositionTime;
        int DelayTime;
        int FlashTime;
        int PauseTime;
        int FlatNumber;
        int Brightness;
        /// <summary>
        /// Progress-bar increment per flat, computed as 100 / FlatNumber with integer division: for
        /// 3 flats it is 33, so the bar shows 33, 66 and 99.
        /// </summary>
        int BarStep;
        /// <summary>
        /// 1-based index of the flat in progress, advanced by DoWork and shown by ProgressChanged
        /// as "n/N".
        /// </summary>
        int ActualFlatNumber;

        /// <summary>
        /// Set true just before the worker starts and cleared by Stop. DoWork loops while it is
        /// true, ProgressChanged ignores reports while it is false, and RunWorkerCompleted reads it
        /// to tell a stop from a finish.
        /// </summary>
        bool cycleIsInProgress = false;

        /// <summary>
        /// Single-letter command codes and frame markers: a frame is ':' followed by the command
        /// and argument separated by spaces and closed by '#', as in ": I #".
        /// </summary>
        public struct SerialCommand
        {
            public static string Identify = "I";
            public static string Version = "V";
            public static string Bright = "B";
            public static string Exposition = "E";
            public static string Flash = "F";

            public struct Syntax
            {
                public static string Start = ":";
                public static string End = "#";
                public static string Spacer = " ";
            }
        }

        /// <summary>
        /// InitializeComponent must come first because serialPort1 and the combo box are created
        /// there. The logger must also exist before getAvailablePorts, which logs.
        /// </summary>
        public FBC_Form()
        {
            InitializeComponent();
            MonoDataReceived.Start(serialPort1);
            // The log file name carries the start time as yyMMdd_HHmmss, so runs started in
            // different seconds write to different files.
            logger = new Logger(9, "LorviNoForm_" + DateTime.Now.ToString("yyMMdd_HHmmss") + ".log");
            logger.writeLog("Program starting.");
            getAvailablePorts();
        }

        private struct DataParameter
        {
            public int Process;
        }

        private DataParameter _inputparameter;

        /// <summary>
        /// Fills the drop-down with the port names the system reports. Clearing first keeps names
        /// from being listed twice when this is called again on mouse enter. If GetPortNames
        /// throws, the error is logged and the old list stays.
        /// </summary>
        private void getAvailablePorts()
        {
            logger.writeLog("Found Available ComPort.");
            try
            {
                String[] res = SerialPort.GetPortNames();
                ComPortCbx.Items.Clear();
                ComPortCbx.Items.AddRange(res);
            }
            catch (Exception ex)
            {
                logger.writeException("getAvailableComPort", ex);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
            {
        }

        /// <summary>
        /// The button caption doubles as the connection state: "Connect" runs the open-and-identify
        /// sequence, and any other caption closes the port and returns the form to idle.
        /// </summary>
        private void ConnectBtn_Click(object sender, EventArgs e)
        {
            if (ConnectBtn.Text == "Connect")
            {
                try
                {
                    // An empty Text means nothing is selected in the drop-down list, so no port is
                    // opened.
                    if (ComPortCbx.Text == "")
                        {
                        MessageBox.Show("Please select Serial Port", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // The caption flips before Open, so the catches below must set it back if
                        // opening fails.
                        ConnectBtn.Text = "Disconnect";
                        // PortName and BaudRate are set before Open because PortName cannot be
                        // changed on an open port.
                        serialPort1.PortName = ComPortCbx.Text;
                        serialPort1.BaudRate = 9600;
                        serialPort1.Open();
                        // Removing before adding keeps a single subscription across repeated
                        // connect and disconnect cycles; removing a handler that is not attached
                        // does nothing.
                        serialPort1.DataReceived -= new SerialDataReceivedEventHandler(LorviNo_Serial_DataReceived);
                        serialPort1.DataReceived += new SerialDataReceivedEventHandler(LorviNo_Serial_DataReceived);
                        // Answers of an earlier connection must not pass the check below.
                        ModellName = null;
                        VersionNumber = null;
                        // Starts the handshake: the reply "I <name>" makes the serial handler
                        // store the name and ask for the version, and the version reply in turn
                        // asks for the mode.
                        serialPort1.Write(": I #");
                        /* Clear the status box and write to it */
                        statusBox.Clear();
                        statusBox.AppendText(" Hardvare identification...");
                        /* Make progressbar semi-functional by simulating progress */
                        for (int i = 0; i < 100; i += 10)
                        {
                            // The loop blocks the UI thread for about one second (10 steps of 100
                            // ms) while replies arrive on the serial thread; the model check below
                            // only sees a reply that came within this window.
                            progress.Value = i;
                            Thread.Sleep(100);
                        }
                        /* Clear the progressbar */
                        progress.Value = 0;
                        /* Check whether the modell identified properly or not */
                        if (ModellName != "FBC")
                        {
                            // Any other name, or no reply at all (null), lands here and undoes the
                            // connection.
                            MessageBox.Show("The Model can not be identified!");
                            /* We are not connected so we must go to our initial state */
                            ConnectBtn.Text = "Connect";
                            serialPort1.Close();
                            StartBtn.Enabled = false;
                            progress.Value = 0;
                            statusBox.Clear();
                            this.Update();
                        }
                        else
                        {
                            statusBox.Clear();
                            statusBox.AppendText(" Connected Belrorel ");
                            statusBox.AppendText(ModellName);
                            statusBox.AppendText(", Firmware version: ");
                            statusBox.AppendText(VersionNumber);
                            // Check directory streuctures, if not creates it
                            DirectoryInfo DirPath = new DirectoryInfo(strCfgPath);
                            if (DirPath.Exists == false)
                            {
                                DirPath.Create();
                            }
                            // Data.txt is read in the order StartBtn_Click writes it: exposition,
                            // delay, flash, pause, flat count, brightness, then the mirror-lockup
                            // state as the CheckState name.
                            FileInfo Data = new FileInfo(strCfgPath + "Data.txt");
                            if (Data.Exists == true)
                            {
                                //Load the last used settings from the settings file
                                StreamReader inputConfig = new StreamReader(Data.Open(FileMode.Open, FileAccess.Read));
                                ExpositionTimeNUD.Text = inputConfig.ReadLine();
                                DelayTimeNUD.Text = inputConfig.ReadLine();
                                FlashTimeNUD.Text = inputConfig.ReadLine();
                                PauseTimeNUD.Text = inputConfig.ReadLine();
                                FlatNumberNUD.Text = inputConfig.ReadLine();
                                BrightnessNUD.Text = inputConfig.ReadLine();
                                // Only the exact text "Checked" ticks the box, so a missing
                                // seventh line (ReadLine returns null) or "Indeterminate" leaves
                                // it unticked.
                                if (inputConfig.ReadLine() == "Checked")
                                {
                                    MirrorLockupChkB.CheckState = CheckState.Checked;
                                }
                                else
                                {
                                    MirrorLockupChkB.CheckState = CheckState.Unchecked;
                                }
                                inputConfig.Close();
                            }
                            // Start is enabled only on this path, after identification succeeded.
                            StartBtn.Enabled = true;
                        }
                    }
                }
                catch (UnauthorizedAccessException error)
                {
                    // Open raises this when the port is in use or access is denied; the port never
                    // opened, so it is not closed here.
                    statusBox.Text = " Unauthorized Access";
                    ConnectBtn.Text = "Connect";
                    logger.writeException("ConnectBtn press error", error);
                }
                catch (IOException error)
                {
                    // This catch also covers I/O errors from the settings folder and file, and the
                    // port is closed in either case.
                    statusBox.Text = " " + error.Message;
                    ConnectBtn.Text = "Connect";
                    serialPort1.Close();
                    logger.writeException("ConnectBtn press error", error);
                }
            }
            else
            {
                // Disconnect closes the port and disables Start; the caption returns to "Connect"
                // for the next click.
                ConnectBtn.Text = "Connect";
                serialPort1.Close();
                StartBtn.Enabled = false;
                progress.Value = 0;
                statusBox.Clear();
                
            }
        }

        private void MirrorLockupChkB_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// As with Connect, the caption holds the state: "Start" reads, saves and sends the
        /// settings and launches the worker, while "Stop" ends a running series. Any exception,
        /// such as a non-numeric field or a zero flat count at the BarStep division, is caught
        /// below and the buttons are reset.
        /// </summary>
        private void StartBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (StartBtn.Text == "Start")
                {
                    /* We are going to start the process and we should indicate by the button text and UI later */
                    StartBtn.Text = "Stop";
                    ConnectBtn.Enabled = false;
                    
                if (backgroundWorker1.IsBusy != true)
                {
                    statusBox.Clear();
                    statusBox.AppendText(" Reading data...");
                    logger.writeLog("Reading data.");
                    this.Update();
                        // Each value is parsed from the control's text; the progress steps of 16
                        // every 50 ms only show that reading is under way.
                        DelayTime = Convert.ToInt32(DelayTimeNUD.Text);
                        progress.Value = 16;
                        Thread.Sleep(50);
                        ExpositionTime = Convert.ToInt32(ExpositionTimeNUD.Text);
                        progress.Value = 32;
                        Thread.Sleep(50);
                        FlashTime = Convert.ToInt32(FlashTimeNUD.Text);
                        progress.Value = 48;
                        Thread.Sleep(50);
                        PauseTime = Convert.ToInt32(PauseTimeNUD.Text);
                        progress.Value = 64;
                        Thread.Sleep(50);
                        FlatNumber = Convert.ToInt32(FlatNumberNUD.Text);
                        progress.Value = 80;
                        Thread.Sleep(50);
                        Brightness = Convert.ToInt32(BrightnessNUD.Text);
                        progress.Value = 96;
                        Thread.Sleep(50);

                    // Check directory streuctures, if not creates it
                    DirectoryInfo DirPath = new DirectoryInfo(strCfgPath);
                    if (DirPath.Exists == false)
                    {
                        DirPath.Create();
                    }
                    FileInfo Data = new FileInfo(strCfgPath + "Data.txt");
                    /* Write setted values in FBC configurator */
                    StreamWriter outputConfig = new StreamWriter(Data.Open(FileMode.Create, FileAccess.Write, FileShare.Read));
                    outputConfig.AutoFlush = true;
                    outputConfig.WriteLine(ExpositionTimeNUD.Text);
                    outputConfig.WriteLine(DelayTimeNUD.Text);
                    outputConfig.WriteLine(FlashTimeNUD.Text);
                    outputConfig.WriteLine(PauseTimeNUD.Text);
                    outputConfig.WriteLine(FlatNumberNUD.Text);
                    outputConfig.WriteLine(BrightnessNUD.Text);
                    // Writes the enum name, such as "Checked" or "Unchecked", which is the text
                    // the reader compares against.
                    outputConfig.WriteLine(MirrorLockupChkB.CheckState);
                    outputConfig.Close();
                    /* Clear the progressbar */
                    progress.Value = 0;
                        /* Calculate the  progressStep in percent count */
                        BarStep = 100 / FlatNumber;
                        /* Point the first flatframe */
                        ActualFlatNumber = 1;
                        // Must be true before RunWorkerAsync; otherwise DoWork would stop after
                        // its first flat and every report would be ignored.
                        cycleIsInProgress = true;
                        /* Send the Brightness value of FBC */
                        serialPort1.Write(BuildSerialCommand("B ", Brightness)); logger.writeLog("Serial data to FBC:" + BuildSerialCommand("B ", Brightness));
                        // Runs DoWork on a pool thread. The brightness frame written just before,
                        // for example ": B  50 #" for 50, goes out before any exposure command.
                        backgroundWorker1.RunWorkerAsync(_inputparameter);
                }
            }
            else
            {
                // Stop only acts while the worker is still running; once it has finished,
                // RunWorkerCompleted has already reset the caption.
                if (backgroundWorker1.IsBusy == true)
                {
                    backgroundWorker1.CancelAsync();
                    // Clearing this flag makes DoWork exit after its current flat; its progress
                    // reports are ignored from now on, and RunWorkerCompleted keeps "stopped".
                    cycleIsInProgress = false;
                    /* We can restart the cycle so we must go to our initial state and display the last process has been  aborted */
                    StartBtn.Text = "Start";
                    ConnectBtn.Enabled = true;
                    progress.Value = 0;
                    statusBox.Clear();
                    statusBox.Text = " Process has been stopped!";
                    this.Update();
                }
            }
            }
            catch (Exception error)
            {
                // Reached by parse, file, division or serial errors before the worker starts;
                // settings already written to Data.txt stay written.
                logger.writeException("Start button handler", error);
                /* No series has started, so we must go back to our initial state */
                StartBtn.Text = "Start";
                ConnectBtn.Enabled = true;
                progress.Value = 0;
                MessageBox.Show(error.Message, "Message", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Joins Start, Spacer, command, Spacer, argument, Spacer and End; for ("E ", 1000) the
        /// result is ": E  1000 #", because the command already carries a trailing space. ToString
        /// is called on arg1, so it must not be null.
        /// </summary>
        private string BuildSerialCommand(string command, object arg1)
        {
            return SerialCommand.Syntax.Start + SerialCommand.Syntax.Spacer + command + SerialCommand.Syntax.Spacer + arg1.ToString() + SerialCommand.Syntax.Spacer + SerialCommand.Syntax.End;
        }

        private void DelayNUD_ValueChanged(object sender, EventArgs e)
        {
            // Parsing all three fields also updates the shared timing values read by DoWork.
            DelayTime = Convert.ToInt32(DelayTimeNUD.Text);
            ExpositionTime = Convert.ToInt32(ExpositionTimeNUD.Text);
            FlashTime = Convert.ToInt32(FlashTimeNUD.Text);
            // Keeps Delay + Flash within Exposition by lowering Delay to Exposition - Flash.
            // Setting the text raises this event again. For example, Exposition 1000, Flash 200
            // and Delay 900 resets Delay to 800.
            if (ExpositionTime < (DelayTime + FlashTime))
            {
                MessageBox.Show("The Delay not more than (Exposition - Flash)!","Message",MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                DelayTime = ExpositionTime - FlashTime;
                DelayTimeNUD.Text = Convert.ToString(DelayTime);
            }
        }

        private void ComPortCbx_SelectedIndexChanged(object sender, EventArgs e)
        {
               
        }

        /// <summary>
        /// Refreshes the list each time the pointer enters the combo box, so ports plugged in after
        /// start-up appear.
        /// </summary>
        private void ComPortCbx_MouseEnter(object sender, EventArgs e)
        {
            logger.writeLog("Refresh serial port list on combobox mouse enter.");
            getAvailablePorts();
        }

        /// <summary>
        /// Builds the same frame as BuildSerialCommand.
        /// </summary>
        private string modellIdentifyCommand(string command, object arg1)
        {
            return SerialCommand.Syntax.Start + SerialCommand.Syntax.Spacer + command + SerialCommand.Syntax.Spacer + arg1.ToString() + SerialCommand.Syntax.Spacer + SerialCommand.Syntax.End;
        }


        /// <summary>
        /// Runs on the thread SerialPort raises DataReceived on, not the UI thread. It reads one
        /// line per event and answers each handshake reply with the next query.
        /// </summary>
        private void LorviNo_Serial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // ReadLine waits for the port's NewLine and the trailing carriage return is
                // trimmed, so the line "I FBC\r\n" becomes "I FBC".
                string inputText = serialPort1.ReadLine().Trim("\r".ToCharArray()); logger.writeLog("Serial data from FBC:" +inputText);
                // The first space-separated token selects the reply type and the second carries
                // its value; a line without a space makes index 1 throw, which the catch logs.
                switch (inputText.Split(' ')[0])
                {
                        case "I":
                            ModellName = inputText.Split(' ')[1];
                            serialPort1.Write(": V #");
                            logger.writeLog("Model name answer from FBC: "+ inputText);
                            break;
                        case "V":
                            VersionNumber = inputText.Split(' ')[1];
                            // After the version, the mode is queried, and the "P" reply decides
                            // whether the connection is kept.
                            serialPort1.Write(": P #");
                            logger.writeLog("Firmware version answer from FBC: " +inputText);
                            break;
                    case "P":
                        // Any second token other than "AnalogMode" is taken as serial mode.
                        if (inputText.Split(' ')[1] == "AnalogMode")
                        {
                            logger.writeLog("Answer from FBC: The device is in AnalogMode");
                            // This handler runs on the serial thread, so the form controls are
                            // changed, and the port is closed, on the UI thread after it returns.
                            BeginInvoke((MethodInvoker)delegate
                            {
                                MessageBox.Show("The LorviNo is not Serial Mode! Please turn the 3 potentiometers to position 0 before power on the device!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                /* We are not connected so we must go to our initial state */
                                ConnectBtn.Text = "Connect";
                                serialPort1.Close();
                                StartBtn.Enabled = false;
                                progress.Value = 0;
                                statusBox.Clear();
                            });

                        }
                        else logger.writeLog("Answer from FBC: The device is in SerialMode");
                        break;
                        case "D":   //Debug message
                            logger.writeLog("Debug message from FBC: " + inputText);
                            break;
                        default:
                            logger.writeLog("SerialDataReceived unknown message received:"+inputText);
                            break;
                    }
            }
            catch (Exception error)
            {
                logger.writeException("Error while receiving and processing data from FBC: ", error);
            }
        }

        /// <summary>
        /// Values up to 100 are bar positions from BarStep * ActualFlatNumber, which never exceed
        /// 100 because BarStep is 100 / FlatNumber rounded down. 110, 120, 130 and 140 are status
        /// codes, and any other value above 100 just clears the status box.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (cycleIsInProgress == false)
                return;
            if (e.ProgressPercentage < 101)
            {
                /* Update the progressbar seemlesly */
                this.progress.Value = e.ProgressPercentage;
            }
            else
            {
                statusBox.Clear();
                switch (e.ProgressPercentage)
                {
                    case 110:
                        statusBox.AppendText(" Mirror Lockup!");
                        break;
                    case 120:
                        statusBox.AppendText(ActualFlatNumber + "/" + FlatNumber + " Exposition!");
                        break;
                    case 130:
                        statusBox.AppendText(ActualFlatNumber + "/" + FlatNumber + " Exposition! + Flashing!");
                        break;
                    case 140:
                        statusBox.AppendText(" Pause...");
                        break;
                }
                
            }
            /* Force progressBar to update ASAP */
            this.progress.Update();
        }

        /// <summary>
        /// Runs one pass per flat, starting at ActualFlatNumber 1 and testing the exit condition
        /// only after each pass, so at least one flat is sent. A pass reports the bar position,
        /// optionally sends a 300 ms mirror-lockup exposure followed by a 1200 ms wait, sends the
        /// camera exposure, fires the flash after DelayTime, and then waits out the rest of the
        /// exposure and the pause. An exception here ends the series and reaches RunWorkerCompleted
        /// as e.Error.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            DataParameter parameter;
            parameter = (DataParameter)e.Argument;
            int progressPercentage;
            do
            {
                progressPercentage = parameter.Process;
                progressPercentage = BarStep * ActualFlatNumber;
                backgroundWorker1.ReportProgress(progressPercentage);
                // The checkbox is read on every pass, so changing it during a series affects the
                // next flat.
                if (MirrorLockupChkB.Checked == true)
                {
                    /* Send The Exposition time for F-MOS to serial */
                    serialPort1.Write(BuildSerialCommand("E ", 300)); logger.writeLog("Serial data to FBC:" + BuildSerialCommand("E ", 300));
                    progressPercentage = 110;
                    backgroundWorker1.ReportProgress(progressPercentage);
                    Thread.Sleep(1200);
                }
                   // Send The Exposition time for camera to serial
                serialPort1.Write(BuildSerialCommand("E ", ExpositionTime)); logger.writeLog("Serial data to FBC:"+BuildSerialCommand("E ", ExpositionTime));
                    progressPercentage = 120;
                    backgroundWorker1.ReportProgress(progressPercentage);
                    // The flash command goes out DelayTime ms after the exposure command.
                    Thread.Sleep(DelayTime);
                    // Send The Flash time to serial
                serialPort1.Write(BuildSerialCommand("F ", FlashTime)); logger.writeLog("Serial data to FBC:" + BuildSerialCommand("F ", FlashTime));
                    progressPercentage = 130;
                    backgroundWorker1.ReportProgress(progressPercentage);
                    Thread.Sleep(FlashTime);
                    // Reporting 120 again returns the status from the flashing text to the plain
                    // exposure text.
                    progressPercentage = 120;
                    backgroundWorker1.ReportProgress(progressPercentage);
                    // Waits out the rest of the exposure: with Exposition 1000, Delay 300 and
                    // Flash 200 this is 500 ms, so a pass without mirror lockup lasts 1000 ms plus
                    // the pause.
                    Thread.Sleep((ExpositionTime - DelayTime - FlashTime));
                    progressPercentage = 140;
                    backgroundWorker1.ReportProgress(progressPercentage);
                    // After the pause the index advances; with FlatNumber 3 the loop runs for 1, 2
                    // and 3 and exits when the index becomes 4 or when Stop clears the flag.
                    Thread.Sleep(PauseTime);
                    /* Next Flat */
                    ActualFlatNumber++;
                /* Repeat the signal "FlatNumber" times */
            }
            while (ActualFlatNumber <= FlatNumber && cycleIsInProgress == true);
        }

        /// <summary>
        /// Runs after a normal finish, a stop or a failure of DoWork, and shows which it was.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            /* If the process has completed we should go to our initial state and display the process has been completed */
            StartBtn.Text = "Start";
            ConnectBtn.Enabled = true;
            progress.Value = 0;
            statusBox.Clear();
            // e.Error holds any exception thrown in DoWork and is logged before the status text is
            // chosen.
            if (e.Error != null)
                logger.writeException("Flat series", e.Error);
            // The error check comes first, then the flag: a normal finish leaves cycleIsInProgress
            // true, while Stop has cleared it.
            statusBox.Text = e.Error != null ? " Process has failed!" : cycleIsInProgress ? " Process has been completed!" : " Process has been stopped!";
            this.Update();
        }
    }
}
