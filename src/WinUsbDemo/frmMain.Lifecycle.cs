using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyreRa;
using CyreRa.Properties;

namespace WinUsbDemo
{
    internal partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// The command-line arguments the program was started with.
        /// </summary>
        private string[] parametros;

        /// <summary>
        /// The images of labelUSB: index 0 with no panel on the cable, 1 with a panel.
        /// </summary>
        private Image[] usb;

        private ucGRPSPanel _panelGPRS;
        private ucSMSPanel _panelSMS;

        /// <summary>
        /// Builds the window without creating any window handle.
        /// </summary>
        public frmMain(string[] parametros)
        {
            this.parametros = parametros;
            InitializeComponent();

            usb = new Image[] { Resources.Desconectado, Resources.conectado };

            // Both alarm panels always exist (the GPRS models send and load both); panelAlarme
            // shows the one whose radio button is checked, GPRS at first. The GPRS panel is
            // taller than panelAlarme, hence the scroll bar.
            _panelGPRS = new ucGRPSPanel();
            _panelSMS = new ucSMSPanel();
            panelAlarme.AutoScroll = true;
            panelAlarme.Controls.Add(_panelGPRS);

            // The Telemetrix type buttons address the inputs and outputs by their index in these
            // panels, so the panels hold exactly these controls, in order.
            for (int i = 0; i < 16; i++)
            {
                flPanelTelemetriaInput.Controls.Add(new ucInputTelemetrix());
            }
            for (int i = 0; i < 4; i++)
            {
                flPanelTelemetriaOutput.Controls.Add(new ucOutputTelemetrix());
            }

            TickerBack = new BackgroundWorker();
            TickerBack.DoWork += new DoWorkEventHandler(TickerBack_DoWork);
            GetSettingsBack = new BackgroundWorker();
            GetSettingsBack.DoWork += new DoWorkEventHandler(GetSettingsBack_DoWork);
            SetSettingsBack = new BackgroundWorker();
            SetSettingsBack.DoWork += new DoWorkEventHandler(SetSettingsBack_DoWork);
        }

        #region Form events

        /// <summary>
        /// Until a panel has been read, only the tabs common to every model are shown, and loading
        /// and sending stay disabled; the device timer enables them when a panel is found.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            LoadTranslation();
            foreach (TabPage tab in GetDeviceSpecificTabs())
            {
                TSRemoveTabToTabControl(tab);
            }
            DisableLoad();
            DisableSend();
            labelUSB.Image = usb[0];
            TSSetVisibleSignal(false);
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            if (!statsSent)
            {
                statsSent = true;
                TSendDeviceInformation();
            }
        }

        /// <summary>
        /// Stops the loops and timers that call into the window, so none of them touches it once
        /// it is gone.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            runTesteTag = false;
            cancelSendAudio = true;
            StopStatusTimer();
            timerStatus.Enabled = false;
            timerCheckDevice.Enabled = false;
            timer_scrollBar.Enabled = false;
            timer_statusSIP.Enabled = false;
        }

        /// <summary>
        /// Threads started with new Thread are foreground threads and would keep the process
        /// alive, so the process ends once the closed window has been disposed. Exiting here,
        /// while every control is still alive, makes Mono finalize their paint buffers during the
        /// shutdown, which sometimes crashes it.
        /// </summary>
        private void frmMain_Closed(object sender, EventArgs e)
        {
            Disposed += (s, a) => Environment.Exit(0);
        }

        #endregion

        #region Load and send

        /// <summary>
        /// Reads the panel's configuration (menu Dados, F5) in the background.
        /// </summary>
        private void btCarregar_Click(object sender, EventArgs e)
        {
            if (GetSettingsBack.IsBusy || SetSettingsBack.IsBusy)
                return;
            GetSettingsBack.RunWorkerAsync();
            if (!TickerBack.IsBusy)
                TickerBack.RunWorkerAsync();
        }

        /// <summary>
        /// Writes the configuration to the panel (menu Dados, F6) in the background.
        /// </summary>
        private void btEnviar_Click(object sender, EventArgs e)
        {
            if (GetSettingsBack.IsBusy || SetSettingsBack.IsBusy)
                return;
            SetSettingsBack.RunWorkerAsync();
            if (!TickerBack.IsBusy)
                TickerBack.RunWorkerAsync();
        }

        private void btAddList3_Click(object sender, EventArgs e)
        {
            InserirAgenda3(txtAddList3.Text);
        }

        /// <summary>
        /// Runs on GetSettingsBack. Each loader reports its own errors in the status bar, so the
        /// final message is shown only when none did.
        /// </summary>
        private void ReadConfigTask()
        {
            LockForm(true);
            try
            {
                SetMessage("", true);
                carregarConfig(_equip.EquipConst.ConfigAddress);
                carregarAgenda(_equip.EquipConst.ContactAddress);

                // carregarAgenda reads the apartments of the condominium models only. The other
                // online porters and the Bravos keep theirs in the external memory (SendContactList
                // writes them there with sendContatctsExternalMemory), except the Slim.
                bool isCondo = _equip.Tipo == 120 || _equip.Tipo == 121 || _equip.Tipo == 122 || _equip.Tipo == 138 || _equip.Tipo == 154;
                if (_equip.IsMP1T_Slim)
                {
                    // The Slim's are in the condominium tables SendContactList_MP1T_Slim writes:
                    // apartment i at HotLine + 4i, its contact at ContactsCd + 8i, up to the first
                    // empty apartment.
                    for (int i = 0; i < _equip.EquipConst.MaxAgenda; i++)
                    {
                        uint apartAddress = GetAddresByIndex_ListApart_Condo(i);
                        byte[] apart = new byte[4];
                        byte[] contact = new byte[8];
                        if (!ReadMem(ref apart, apartAddress) || !ReadMem(ref contact, GetAddresByAddress_ListApart_Contact(apartAddress)))
                        {
                            SetMessage("Erro ao ler os apartamentos", true);
                            break;
                        }
                        if (apart[0] == 0xFF || !AddNewApartEntry(apart, contact, true))
                            break;
                    }
                }
                else if (!isCondo && (_equip.IsPorteiroOnline || _equip.IsBravo))
                {
                    ApartList aparts = ReadExternalMemoryAparts();
                    if (aparts == null)
                    {
                        SetMessage("Erro ao ler a memória externa", true);
                    }
                    else
                    {
                        ClearApartList();
                        PopulateApartList(aparts);
                    }
                }

                // Siga-me kept in the HotLine area (written by enviarConfig for type 85).
                if (_equip.Tipo == 85)
                {
                    carregarSigame();
                }

                // The five numbered alarm slots of the second list, at the addresses
                // SendAlarmeConfig writes them. carregarAlarme is not their reader: enviarAlarme
                // writes "n - " slots, which it would show without their numbers.
                if (_equip.Tipo == 80 || _equip.Tipo == 113 || _equip.Tipo == 114)
                {
                    carregarPorteiro(0xfc40);
                }
                else if (_equip.Tipo == 81)
                {
                    carregarPorteiro(0x1FC40);
                }
                else if (_equip.Tipo == 144)
                {
                    carregarConfigGPRS(CApnAddress);
                    carregarAgendaGPRS(0x1FC40);
                }
                if (_equip.HasAPNConfig)
                {
                    LoadApnConfig();
                }

                // The panel's rules replace the ones in memory. They are all read at once (an
                // empty apartment asks for every one), so the temporary apartments' come too.
                if (_equip.EquipConst is IAccessControl)
                {
                    M_AccessControl_All.Clear();
                    TemporaryAparts.Clear();
                    ClearDgvAccessRules();
                    FetchRulesFromDeviceMemory("");
                    ShowTemporaryAccess();

                    // Apartments with rules that the apartment grid lacks (it holds none on the
                    // models without it) are offered on the Acesso tab, as an import does.
                    List<string> listed = M_Apartamentos;
                    foreach (string apart in M_AccessControl_All.Select(t => t.Apartamento).Distinct())
                    {
                        if (!TemporaryAparts.Contains(apart) && !listed.Contains(apart) && !M_Apartamentos_Access.Contains(apart))
                            M_Apartamentos_Access.Add(apart);
                    }
                }

                string message = null;
                Invoke(new MethodInvoker(() => { message = mensagemTexto.Text; }));
                if (string.IsNullOrEmpty(message))
                {
                    SetMessage("Configuração carregada", false);
                }
            }
            catch (Exception ex)
            {
                SetMessage(ex.Message, true);
            }
            finally
            {
                ReleaseForm();
            }
        }

        /// <summary>
        /// Runs on SetSettingsBack: the configuration block (with the alarm, GPRS and APN blocks),
        /// then the contacts and apartments, then the access rules. The first failure stops the
        /// send; the sender that failed has usually reported why.
        /// </summary>
        private void SendConfigTask()
        {
            LockForm(true);
            try
            {
                SetMessage("", true);
                bool ok = enviarConfig(_equip.EquipConst.ConfigAddress) && SendContactList();

                if (ok && _equip.EquipConst is IAccessControl)
                {
                    // Rules that were never read from the panel (an import clears the list and
                    // promises to overwrite it) replace the panel's rules; otherwise only the
                    // changes are sent.
                    if (M_AccessControl_All.Any(t => t.InDeviceMemory || t.ParentEntry != null))
                        ok = SendChangedAccessRules();
                    else
                        ok = DeleteAllAccessRules() && SendAllAccessRules();

                    // The panel now holds the rules not deleted, as they are here: a later send
                    // must neither delete them again nor leave an edited one's old copy.
                    if (ok)
                    {
                        M_AccessControl_All.RemoveAll(t => t.Deleted);
                        foreach (var acc in M_AccessControl_All)
                        {
                            acc.InDeviceMemory = true;
                            acc.ParentEntry = null;
                        }
                    }
                }

                if (ok)
                {
                    SetMessage("Configuração enviada", false);
                }
                else
                {
                    string message = null;
                    Invoke(new MethodInvoker(() => { message = mensagemTexto.Text; }));
                    if (string.IsNullOrEmpty(message))
                    {
                        SetMessage("Erro ao enviar a configuração. Tente novamente", true);
                    }
                }
            }
            catch (Exception ex)
            {
                SetMessage(ex.Message, true);
            }
            finally
            {
                ReleaseForm();
            }
        }

        /// <summary>
        /// Runs on TickerBack: moves the status-bar progress bar while a load or a send runs.
        /// </summary>
        private void ProgressTickTask()
        {
            TSSetToolStripVisible(toolStripProgressBar1, true);
            while (GetSettingsBack.IsBusy || SetSettingsBack.IsBusy)
            {
                Invoke(new MethodInvoker(() =>
                {
                    if (toolStripProgressBar1.Value >= toolStripProgressBar1.Maximum)
                        toolStripProgressBar1.Value = toolStripProgressBar1.Minimum;
                    toolStripProgressBar1.PerformStep();
                }));
                Thread.Sleep(10);
            }
            Invoke(new MethodInvoker(() => { toolStripProgressBar1.Value = toolStripProgressBar1.Minimum; }));
            TSSetToolStripVisible(toolStripProgressBar1, false);
        }

        #endregion
    }
}
