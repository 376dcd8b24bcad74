#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CyreRa;
using CyreRa.Properties;

namespace WinUsbDemo
{
    /// <summary>
    /// The program's side of the USB link: the panel on the cable (detection and status), the USB
    /// lock, and the memory and command primitives of the protocol. Every transfer goes through
    /// myWinUsbDevice.CommandOutbound/CommandInbound.
    /// </summary>
    internal partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// The panel as the last status read describes it; DefaultEquip until one is read.
        /// </summary>
        private EquipCTR _equip = new EquipCTR();
        private WinUsbDevice myWinUsbDevice = new WinUsbDevice();

        /// <summary>
        /// Data bytes of one program transfer: address (4), length, data and checksum fit in
        /// MaxUsbLength.
        /// </summary>
        private const int ProgChunkLength = MaxUsbLength - 8;
        private const byte CodeReadRequest = 0x10;
        private const byte CodeReadData = 0x11;
        private const byte CodeProgram = 0x12;
        private const byte CodeErase = 0x13;
        private const byte CodeStatus = 0x14;
        private const byte CodeDateTime = 0x15;
        private const byte CodeAudio = 0x16;
        private const byte CodeRestartStressTest = 0x17;
        private const byte CodeResetConfigs = 0x18;
        private const byte CodeTelemetrixStatus = 0x19;
        private const byte CodeWifiStatus = 0x1A;
        private const byte CodeConfirm = 0x8F;
        private const int StatusLockTimeout = 1000;

        /// <summary>
        /// Owner of the USB lock; layer counts how many times it took it.
        /// </summary>
        private readonly object usbLockSync = new object();
        private Thread usbLockOwner;
        /// <summary>
        /// Pause after each transfer, in ms, from txtDelay (tab Debug); read by
        /// timerCheckDevice_Tick on the UI thread.
        /// </summary>
        private int usbDelay;
        /// <summary>
        /// Model, RS485 and advanced mode for which the model tabs were last shown.
        /// </summary>
        private string shownTabsKey;

        #region USB lock

        /// <summary>
        /// Takes the USB lock for the calling thread. The lock is re-entrant, and a lock whose
        /// owner thread has ended is taken over. False when timeout (ms, -1 = none) ran out.
        /// </summary>
        private bool WaitLockUSB(int timeout = -1)
        {
            DateTime limit = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (usbLockSync)
            {
                while (usbLockOwner != null && usbLockOwner != Thread.CurrentThread && usbLockOwner.IsAlive)
                {
                    if (DateTime.Now >= limit)
                    {
                        return false;
                    }
                    Monitor.Wait(usbLockSync, 50);
                }
                if (usbLockOwner != Thread.CurrentThread)
                {
                    usbLockOwner = Thread.CurrentThread;
                    layer = 0;
                }
                layer++;
                return true;
            }
        }

        /// <summary>
        /// Releases the USB lock: n of the calling thread's holds, or all of them when n is -1,
        /// so that a hold left by a failed command is released as well.
        /// </summary>
        private void ReleaseLockUSB(int n = -1)
        {
            lock (usbLockSync)
            {
                if (usbLockOwner != Thread.CurrentThread)
                {
                    return;
                }
                layer = n < 0 ? 0 : Math.Max(0, layer - n);
                if (layer == 0)
                {
                    usbLockOwner = null;
                    Monitor.PulseAll(usbLockSync);
                }
            }
        }

        #endregion

        #region Transfers

        private bool UsbOut(byte code, byte[] payload)
        {
            bool ok = myWinUsbDevice.CommandOutbound(code, payload);
            AfterTransfer("OUT", code, payload, ok);
            return ok;
        }

        private bool UsbIn(byte code, ref byte[] reply)
        {
            bool ok = myWinUsbDevice.CommandInbound(code, ref reply);
            AfterTransfer(" IN", code, reply, ok);
            return ok;
        }

        /// <summary>
        /// A failed transfer to a panel that is no longer on the cable marks it gone
        /// (timerCheckDevice_Tick shows it). The transfer is traced in txtDebug, then the delay of
        /// the Debug tab passes.
        /// </summary>
        private void AfterTransfer(string direction, byte code, byte[] data, bool ok)
        {
            if (!ok && !myWinUsbDevice.Present)
            {
                myDeviceDetected = false;
            }
            TraceUSB(string.Format("{0:HH:mm:ss.fff} {1} {2:X2} [{3}] {4}{5}\r\n", DateTime.Now, direction, code,
                data.Length, BitConverter.ToString(data).Replace("-", " "), ok ? "" : " ERRO"));
            if (usbDelay > 0)
            {
                Thread.Sleep(usbDelay);
            }
        }

        /// <summary>
        /// Appends a line to txtDebug unless cbPause is checked. BeginInvoke, because the caller
        /// may hold the USB lock that the UI thread is waiting for.
        /// </summary>
        private void TraceUSB(string line)
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            BeginInvoke(new MethodInvoker(() =>
            {
                if (cbPause.Checked)
                {
                    return;
                }
                if (txtDebug.TextLength + line.Length > txtDebug.MaxLength)
                {
                    txtDebug.Clear();
                }
                txtDebug.AppendText(line);
            }));
        }

        private static byte[] AddressBytes(uint address, int extra)
        {
            byte[] packet = new byte[4 + extra];
            BitConverter.GetBytes(address).CopyTo(packet, 0);
            return packet;
        }

        /// <summary>
        /// One read transfer: OUT 0x10 [address, length], then IN 0x11 with the bytes.
        /// </summary>
        private bool ReadChunk(uint address, byte[] chunk)
        {
            byte[] request = AddressBytes(address, 1);
            request[4] = (byte)chunk.Length;
            byte[] reply = chunk;
            if (!UsbOut(CodeReadRequest, request) || !UsbIn(CodeReadData, ref reply))
            {
                return false;
            }
            if (reply != chunk)
            {
                Array.Copy(reply, chunk, Math.Min(reply.Length, chunk.Length));
            }
            return true;
        }

        /// <summary>
        /// Reads IN code until the panel answers code, at most tries times. The caller holds the
        /// lock.
        /// </summary>
        private bool ConfirmCommand(byte code, int tries)
        {
            for (int i = 0; i < tries; i++)
            {
                byte[] reply = new byte[1];
                if (!UsbIn(code, ref reply))
                {
                    return false;
                }
                if (reply[0] == code)
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>
        /// OUT code with payload, then the panel's confirm, under the USB lock.
        /// </summary>
        private bool SendConfirmed(byte code, byte[] payload)
        {
            WaitLockUSB();
            try
            {
                return UsbOut(code, payload) && ConfirmCommand(CodeConfirm, MaxTries);
            }
            finally
            {
                ReleaseLockUSB();
            }
        }

        #endregion

        #region Primitives

        private bool USBConfirmCommand(byte code, int tries)
        {
            WaitLockUSB();
            try
            {
                return ConfirmCommand(code, tries);
            }
            finally
            {
                ReleaseLockUSB();
            }
        }

        /// <summary>
        /// Reads buf.Length bytes of flash from address, in transfers of at most MaxUsbLength.
        /// </summary>
        private bool ReadMem(byte[] buf, uint address)
        {
            WaitLockUSB();
            try
            {
                for (int pos = 0; pos < buf.Length; pos += MaxUsbLength)
                {
                    byte[] chunk = new byte[Math.Min(MaxUsbLength, buf.Length - pos)];
                    if (!ReadChunk((uint)(address + pos), chunk))
                    {
                        return false;
                    }
                    Array.Copy(chunk, 0, buf, pos, chunk.Length);
                }
                return true;
            }
            finally
            {
                ReleaseLockUSB();
            }
        }

        private bool ReadMem(ref byte[] buf, uint address)
        {
            return ReadMem(buf, address);
        }

        /// <summary>
        /// Programs data at address in transfers of ProgChunkLength bytes, each with its address
        /// and an XOR checksum, each confirmed with confirmCode. Each transfer is read back when
        /// verify is set or the model requires it (VerifyRequired), and sent again, up to
        /// MaxTries times, when it is not confirmed or differs.
        /// </summary>
        private bool ProgMem(uint address, byte[] data, byte confirmCode, bool verify)
        {
            verify = verify || _equip.EquipConst.VerifyRequired;
            WaitLockUSB();
            try
            {
                for (int pos = 0; pos < data.Length; pos += ProgChunkLength)
                {
                    int length = Math.Min(ProgChunkLength, data.Length - pos);
                    uint at = (uint)(address + pos);
                    byte[] packet = AddressBytes(at, length + 2);
                    packet[4] = (byte)length;
                    Array.Copy(data, pos, packet, 5, length);
                    for (int i = 0; i < packet.Length - 1; i++)
                    {
                        packet[packet.Length - 1] ^= packet[i];
                    }

                    bool ok = false;
                    for (int tries = 0; !ok && tries < MaxTries; tries++)
                    {
                        ok = UsbOut(CodeProgram, packet) && ConfirmCommand(confirmCode, MaxTries);
                        if (ok && verify)
                        {
                            byte[] check = new byte[length];
                            ok = ReadChunk(at, check) && check.SequenceEqual(data.Skip(pos).Take(length));
                        }
                    }
                    if (!ok)
                    {
                        return false;
                    }
                }
                return true;
            }
            finally
            {
                ReleaseLockUSB();
            }
        }

        /// <summary>
        /// Erases the flash block that holds address. Address 12 erases nothing: it commits the
        /// writes before it.
        /// </summary>
        private bool EraseMem(uint address)
        {
            return SendConfirmed(CodeErase, AddressBytes(address, 0));
        }

        /// <summary>
        /// IN code into buf (sized by the caller); quietly false when no panel is on the cable, or
        /// when a job keeps the USB lock longer than StatusLockTimeout: the status polls run on the
        /// UI thread, and a job may wait for the UI thread while it holds the lock.
        /// </summary>
        private bool ReadStatus(byte code, ref byte[] buf)
        {
            if (!myDeviceDetected || !WaitLockUSB(StatusLockTimeout))
            {
                return false;
            }
            try
            {
                return UsbIn(code, ref buf);
            }
            finally
            {
                ReleaseLockUSB();
            }
        }

        private bool SendReadCommand(byte code, ref byte[] buf)
        {
            return ReadStatus(code, ref buf);
        }

        private bool USBSetDateTime(byte[] dateTime)
        {
            WaitLockUSB();
            bool ok;
            try
            {
                ok = UsbOut(CodeDateTime, dateTime);
            }
            finally
            {
                ReleaseLockUSB();
            }
            if (!ok)
            {
                SetMessage("Erro ao definir data e hora", true);
            }
            return ok;
        }

        private bool SendAudioUSB(byte[] block64)
        {
            return SendConfirmed(CodeAudio, block64);
        }

        private void EnviarRestartStressTest()
        {
            bool ok = SendConfirmed(CodeRestartStressTest, new byte[] { 1 });
            TSConcatControlText(txtMessageTestStress,
                LanguageMngr.GetStringCI(ok ? "Teste de stress reiniciado" : "Erro ao reiniciar o teste de stress") + "\r\n");
        }

        /// <summary>
        /// Makes the panel (ep, or the one on the cable when null) restore its factory
        /// configuration. Nothing is reloaded here.
        /// </summary>
        private bool ResetConfigs(EquipCTR ep)
        {
            ep = ep ?? _equip;
            bool ok = SendConfirmed(CodeResetConfigs, new byte[] { 1 });
            if (ok)
            {
                SetMessage(LanguageMngr.GetStringCI("Configuração de fábrica restaurada") + ": " + ep.EquipConst.Name.Trim(), false);
            }
            else
            {
                SetMessage("Erro ao restaurar a configuração", true);
            }
            return ok;
        }

        /// <summary>
        /// The APN block (132 bytes, widths in frmMain.cs): header 0, APN, user, password, server
        /// address and port as NUL-padded ASCII, then 1 to connect. It is written after the
        /// configuration block, in the same erase block, so it is programmed without an erase,
        /// committed and read back.
        /// </summary>
        private bool SendApnConfig()
        {
            byte[] block = new byte[CApnLengthHeader + CApnLengthApn + CApnLengthUsr + CApnLengthPas
                                    + CApnLengthAdd + CApnLengthPrt + CApnLenghtCon];
            int pos = CApnLengthHeader;
            pos = PutApnText(block, pos, TSGetTextControl(txtApn), CApnLengthApn);
            pos = PutApnText(block, pos, TSGetTextControl(txtUsrApn), CApnLengthUsr);
            pos = PutApnText(block, pos, TSGetTextControl(txtPassApn), CApnLengthPas);
            pos = PutApnText(block, pos, TSGetTextControl(txtAddressApn), CApnLengthAdd);
            pos = PutApnText(block, pos, TSGetTextControl(txtPortServApn), CApnLengthPrt);
            block[pos] = (byte)(TSGetCheckedCheckBox(cbConectarApn) ? 1 : 0);

            uint address = _equip.EquipConst.ApnConfigAddress;
            bool ok = ProgMem(address, block, CodeConfirm, false);
            EraseMem(12);
            if (ok)
            {
                byte[] check = new byte[block.Length];
                ok = ReadMem(ref check, address) && check.SequenceEqual(block);
            }
            if (!ok)
            {
                SetMessage("Erro ao enviar a configuração de APN", true);
            }
            return ok;
        }

        /// <summary>
        /// Reads the APN block back into the fields SendApnConfig takes it from. An erased block
        /// (0xFF) gives empty fields and an unticked box.
        /// </summary>
        private void LoadApnConfig()
        {
            byte[] block = new byte[CApnLengthHeader + CApnLengthApn + CApnLengthUsr + CApnLengthPas
                                    + CApnLengthAdd + CApnLengthPrt + CApnLenghtCon];
            if (!ReadMem(ref block, _equip.EquipConst.ApnConfigAddress))
            {
                SetMessage("Erro ao ler a configuração de APN", true);
                return;
            }
            int pos = CApnLengthHeader;
            pos = GetApnText(block, pos, txtApn, CApnLengthApn);
            pos = GetApnText(block, pos, txtUsrApn, CApnLengthUsr);
            pos = GetApnText(block, pos, txtPassApn, CApnLengthPas);
            pos = GetApnText(block, pos, txtAddressApn, CApnLengthAdd);
            pos = GetApnText(block, pos, txtPortServApn, CApnLengthPrt);
            TSSetCheckedCheckBox(cbConectarApn, block[pos] == 1);
        }

        /// <summary>
        /// Shows the text of a field of size bytes in control. Returns the next position.
        /// </summary>
        private int GetApnText(byte[] block, int pos, TextBox control, int size)
        {
            TSSetControlText(control, GetStringTrimmed(block.Skip(pos).Take(size).ToArray()));
            return pos + size;
        }

        /// <summary>
        /// Text as ASCII in a field of size bytes, at least the last one NUL. Returns the next
        /// position.
        /// </summary>
        private static int PutApnText(byte[] block, int pos, string text, int size)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text ?? "");
            Array.Copy(bytes, 0, block, pos, Math.Min(bytes.Length, size - 1));
            return pos + size;
        }

        /// <summary>
        /// The bytes to send from an audio file: the samples of a WAVE file's "data" chunk, or
        /// the whole file when it is not a WAVE file.
        /// </summary>
        private byte[] ReadWave(string path)
        {
            byte[] file;
            try
            {
                file = File.ReadAllBytes(path);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, Logger.ErrorLevel.App, "", "");
                SetMessage("Não foi possível abrir o arquivo", true);
                return new byte[0];
            }
            if (file.Length >= 12 && Encoding.ASCII.GetString(file, 0, 4) == "RIFF" && Encoding.ASCII.GetString(file, 8, 4) == "WAVE")
            {
                int pos = 12;
                while (pos + 8 <= file.Length)
                {
                    int size = BitConverter.ToInt32(file, pos + 4);
                    if (Encoding.ASCII.GetString(file, pos, 4) == "data")
                    {
                        return file.Skip(pos + 8).Take(size).ToArray();
                    }
                    pos += 8 + size + (size & 1);
                }
            }
            return file;
        }

        private Thread StartThread(Func<bool> work, ThreadPriority prio)
        {
            Thread thread = new Thread(() => work());
            thread.IsBackground = true;
            thread.Priority = prio;
            thread.Start();
            return thread;
        }

        #endregion

        #region Detection and status

        /// <summary>
        /// Looks for the panel and opens it; sets myDeviceDetected.
        /// </summary>
        private bool FindMyDevice()
        {
            myDeviceDetected = myWinUsbDevice.Open();
            return myDeviceDetected;
        }

        /// <summary>
        /// timerCheckDevice (500 ms): notices the panel arrive and leave. A panel found again
        /// while the status polling is off (btBootloader_Click stops it while the panel restarts)
        /// is set up again as well.
        /// </summary>
        private void timerCheckDevice_Tick(object sender, EventArgs e)
        {
            int delay;
            usbDelay = int.TryParse(txtDelay.Text, out delay) && delay > 0 ? delay : 0;

            if (myDeviceDetected && !myWinUsbDevice.Present)
            {
                myDeviceDetected = false;
            }
            if (!myDeviceDetected)
            {
                FindMyDevice();
            }

            if (myDeviceDetected && (!deviceFound || !timerStatus.Enabled))
            {
                deviceFound = true;
                ReadStatusInfo(true);
                // The porter types keep list 2 as five numbered slots, which InserirPorteiro fills.
                if ((_equip.Tipo == 80 || _equip.Tipo == 81 || _equip.Tipo == 114 || _equip.Tipo == 113) && listContact2.Items.Count < 5)
                {
                    btClearList_Click(btClearList2, EventArgs.Empty);
                }
                TSSetImageControl(labelUSB, usb[1]);
                TSSetVisibleSignal(true);
                btCarregar.Enabled = true;
                carregarToolStripMenuItem.Enabled = true;
                btEnviar.Enabled = true;
                enviarToolStripMenuItem.Enabled = true;
                SetTimerEnable(timerStatus, true);
                // Errors shown before (such as "Desconecte e conecte novamente o cabo USB") no
                // longer apply to the panel now on the cable; other messages stay.
                if (mensagemTexto.ForeColor == Color.Red)
                {
                    SetMessage("", true);
                }
            }
            else if (!myDeviceDetected && deviceFound)
            {
                deviceFound = false;
                TSSetImageControl(labelUSB, usb[0]);
                DisableLoad();
                DisableSend();
                SetTimerEnable(timerStatus, false);
                TSSetImageControl(sinalGraf, Resources.semsinal);
                TSSetControlText(lblNivelSinal, LanguageMngr.GetStringCI("sem sinal"));
                TSSetVisibleSignal(false);
            }
        }

        /// <summary>
        /// Reads the status (IN 0x14, and the Telemetrix status for those models) into _equip and,
        /// with showInfo, shows it: signal, model and version, IMEI, date and time, demo and error
        /// labels, and the tabs of the model.
        /// </summary>
        private bool ReadStatusInfo(bool showInfo)
        {
            byte[] packet = new byte[64];
            if (!ReadStatus(CodeStatus, ref packet))
            {
                return false;
            }
            _equip = new EquipCTR(packet);
            if (_equip.EquipConst is Sensometrix_WIFI)
            {
                LoadTelemetrixStatusInfo();
            }
            if (showInfo)
            {
                ShowStatusInfo();
            }
            return true;
        }

        private void ShowStatusInfo()
        {
            StatusSTR status = _equip.Status;
            bool hasSignal = status.Sinal >= 0 && status.Sinal <= 31;
            TSSetImageControl(sinalGraf, hasSignal ? (Image)Resources.ResourceManager.GetObject("sinal" + status.Sinal) : Resources.semsinal);
            TSSetControlText(lblNivelSinal, hasSignal ? (-113 + 2 * status.Sinal) + " dBm" : LanguageMngr.GetStringCI("sem sinal"));

            string version = string.Format("{0} {1}.{2}", _equip.EquipConst.Name.Trim(), _equip.Version, _equip.Subversion);
            if (_equip.Modo == 0xFF)
            {
                version += " (Bootloader)";
            }
            TSSetControlText(txtFirmwareVersionEquip, version);
            TSSetControlText(txtImei, status.IMEI.Trim('\0', ' '));
            TSSetControlText(lblDateTime, string.Format("{0:00}/{1:00}/{2:0000} {3:00}:{4:00}:{5:00}",
                status.Dia, status.Mes, 2000 + status.Ano, status.Hora, status.Minuto, status.Segundo));
            TSSetControlText(lblDemo, _equip.EquipConst.IsDemo ? LanguageMngr.GetStringCI("Versão Demo") : "");
            TSSetControlText(label28, status.Erro != 0 ? LanguageMngr.GetStringCI("Erro") + " " + status.Erro : "");
            ShowModelTabs();
        }

        /// <summary>
        /// Fills _equip.Status from the Telemetrix status (IN 0x19) and _equip.StatusWifi, shown
        /// on tabStatusWifi, from the Wi-Fi status (IN 0x1A).
        /// </summary>
        private void LoadTelemetrixStatusInfo()
        {
            byte[] status = new byte[128];
            if (ReadStatus(CodeTelemetrixStatus, ref status))
            {
                _equip.Status.Desserialize(status);
            }
            byte[] wifi = new byte[256];
            if (ReadStatus(CodeWifiStatus, ref wifi))
            {
                WifiStatus w = _equip.StatusWifi;
                w.Desserialize(wifi);
                TSSetControlText(txtStatusWifi, "MAC: " + w.MAC_Address + "\r\nIP: " + w.IP_Address + "\r\n"
                    + LanguageMngr.GetStringCI("Máscara") + ": " + w.Mask + "\r\nGateway: " + w.Gateway + "\r\n"
                    + LanguageMngr.GetStringCI("Sinal") + ": " + w.SignalStrength);
                TSSetControlText(txtErrorWifi, w.Error != 0 ? LanguageMngr.GetStringCI("Erro") + " " + w.Error : "");
            }
        }

        /// <summary>
        /// Shows the tabs of GetDeviceSpecificTabs that the model uses, in their order, when the
        /// model (or its RS485, or the advanced mode) changed since they were last shown.
        /// tabSlic is left to chDiagAdv, which only models with a SLIC status offer.
        /// </summary>
        private void ShowModelTabs()
        {
            string key = _equip.Tipo + "/" + _equip.Status.RS485_Enabled + "/" + AdvancedModeEnabled;
            if (key == shownTabsKey)
            {
                return;
            }
            shownTabsKey = key;

            List<TabPage> used = GetModelTabs();
            List<TabPage> tabs = GetDeviceSpecificTabs();
            tabs.Remove(tabSlic);
            foreach (TabPage tab in tabs)
            {
                TSRemoveTabToTabControl(tab);
            }
            foreach (TabPage tab in tabs.Where(used.Contains))
            {
                TSAddTabToTabControl(tab);
            }

            bool slic = _equip.EquipConst.HasSlicStatus;
            TSSetControlVisible(chDiagAdv, slic);
            TSSetControlEnable(chDiagAdv, slic);
            if (!slic)
            {
                TSSetCheckedCheckBox(chDiagAdv, false);
            }
        }

        /// <summary>
        /// The model tabs the panel uses, following the conditions under which the load and send
        /// code (frmMain.ShowConfig.cs, .LoadAndSend.cs, .ReadConfig.cs) reads and writes their
        /// fields.
        /// </summary>
        private List<TabPage> GetModelTabs()
        {
            EquipConstants model = _equip.EquipConst;
            List<TabPage> tabs = new List<TabPage>();
            if (_equip.IsBravo)
            {
                tabs.AddRange(new[] { tabPainel, tabVocalizacao, tabAudio, tabAlarmesBravo, tabRS485Bravo, tabResetProgramavel });
                if (_equip.HasAccessControlFunction)
                    tabs.Add(tabAccessControlParams);
                if (_equip.IsFXO)
                    tabs.Add(tabBravoFXO);
                if (_equip.IsFXS)
                    tabs.Add(tabBravoFXS);
                if (_equip.IsSIP)
                    tabs.AddRange(new[] { tabSIP, tabVolumeSIP, tabStatusSIP });
                if (model is MP_Painel_Pulse)
                    tabs.Add(tabPulse);
            }
            if ((_equip.IsPorteiro && !_equip.IsPorteiroOffline) || _equip.IsBravo)
                tabs.Add(tabPorteiro);
            if (_equip.IsBravo || _equip.IsMPCondominio)
                tabs.Add(tabValidacaoChamada);
            if (_equip.IsMPTR)
                tabs.Add(tabFXOMP_TR);
            if (new[] { 120, 121, 122, 138, 154 }.Contains(_equip.Tipo) || _equip.IsPorteiroOnline || _equip.IsBravo)
                tabs.Add(tabAgendaApart);
            if (_equip.Status.RS485_Enabled && !_equip.IsBravo)
                tabs.Add(tabAccessControl485);
            if (model is IAccessControl)
                tabs.AddRange(new[] { tabAccessCtrl, tabTempAccess, tabIdentifyTAG, tabEvents });
            if (_equip.IsSmartGate)
                tabs.Add(tabConfigControles);
            if (_equip.IsControleDeAcesso)
                tabs.AddRange(new[] { tabAcessoGPIO, tabAcessoNetwork, tabAcessoEmergencia, tabDefaultWiegand });
            if (model is LeitorTag)
                tabs.Add(tabIdentifyTAG);
            if (model is MG2P)
                tabs.Add(tabMG2P);
            if (model is Sensometrix_WIFI)
            {
                tabs.AddRange(new[] { tabTelemetrixConfigIOs, tabTelemetrixIOs, tabTelemetrixConn });
                if (!(model is Telemetrix_GSM))
                    tabs.Add(tabStatusWifi);
            }
            if (_equip.Tipo == 144)
                tabs.Add(tabAlarme);
            if (_equip.HasAPNConfig)
                tabs.Add(tabAPN);
            if (model.IsWEB)
                tabs.Add(tabExportWeb);
            if (AdvancedModeEnabled)
                tabs.AddRange(new[] { tabDebugUSB, tabTestBootLoader, tabUSB, tabMemoria, tabTesteTags, tabTesteStress });
            return tabs;
        }

        #endregion
    }
}
