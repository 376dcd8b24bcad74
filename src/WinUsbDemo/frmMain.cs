/*
 * Declares the fields of the main Windows Forms window, a partial Form that also implements
 * ITagManager. It holds compile-time constants for USB transfer sizes, a set of fixed field
 * lengths with a base address, a braced GUID string and a few limits. It also holds
 * device-detection state, mode and message bytes, three BackgroundWorker references and a set of
 * boolean flags for prompts, audio and tag tests. After those come several hundred control and
 * component fields that make up the tabbed interface. The shown code has only declarations and no
 * methods, so nothing here fixes an order of calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using CyreRa;
using CyreRa.Properties;

namespace WinUsbDemo
{
    partial class frmMain : Form, ITagManager
    {
        /// <summary>
        /// new StackTrace() records the calling thread's frames when this field initializer runs,
        /// which happens while the form is being constructed. The object is a fixed snapshot, so
        /// reading it later shows the construction-time stack, not the current one.
        /// </summary>
        System.Diagnostics.StackTrace _stackTracer = new System.Diagnostics.StackTrace();

        /// <summary>
        /// These flags start false for every new form. statsSent has no access modifier, so by the
        /// C# default for class members it is private like the others.
        /// </summary>
        private bool legacyFeature = false;
        private bool _ignoreFutureBannerEvents = false;
        bool statsSent = false;

        #region Constants

        /// <summary>
        /// Both sizes are const, so the compiler puts their values into each expression that uses
        /// them. MaxArraySize folds to 1024 * 10 = 10240 and MaxUsbLength is 64; since 10240 / 64 =
        /// 160, the larger size is an exact multiple of the smaller.
        /// </summary>
        private const int MaxUsbLength = 64;
        private const int MaxArraySize = 1024 * 10;
        /// <summary>
        /// Stored without a leading dot, so code that builds a file filter or file name from it
        /// must add the dot itself. For example, "*." + FileExtensionConfig gives "*.cfp".
        /// </summary>
        private const String FileExtensionConfig = "cfp";
        /// <summary>
        /// Despite sitting in the Constants region, deviceFound is a mutable instance field that
        /// starts false. No declaration here ties it to myDeviceDetected further down.
        /// </summary>
        private bool deviceFound;

        /// <summary>
        /// The byte fields hold 0 to 255 and start at zero. In C#, arithmetic on bytes yields int,
        /// so storing a computed value back needs an explicit cast, which wraps in the default
        /// unchecked context; for example, (byte)(255 + 1) is 0.
        /// </summary>
        byte equipamento = 0;
        byte modo = 0;
        byte tipoFirmware = 0;
        /// <summary>
        /// nrAgenda and totalAgenda are int rather than byte, so unlike the fields around them they
        /// are not capped at 255.
        /// </summary>
        int nrAgenda = 0;
        int totalAgenda = 0;
        byte caraterMensagem = 0;
        byte controleMensagem = 0;


        /// <summary>
        /// These three workers have no initializer and stay null until assigned. A BackgroundWorker
        /// runs DoWork on a thread-pool thread. It raises ProgressChanged and RunWorkerCompleted
        /// through the synchronization context captured when RunWorkerAsync is called, which is the
        /// UI thread when that call is made from the form's thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker TickerBack;
        private System.ComponentModel.BackgroundWorker GetSettingsBack;
        private System.ComponentModel.BackgroundWorker SetSettingsBack;

        /// <summary>
        /// Seven lengths share the CApn prefix. Added in declaration order they give 1 + 41 + 21 +
        /// 21 + 41 + 6 + 1 = 132, and changing any one of them changes that total.
        /// </summary>
        private const int CApnLengthHeader = 1;
        private const int CApnLengthApn = 41;
        private const int CApnLengthUsr = 21;
        private const int CApnLengthPas = 21;
        private const int CApnLengthAdd = 41;
        private const int CApnLengthPrt = 6;
        private const int CApnLenghtCon = 1;
        /// <summary>
        /// A uint constant; 0x1FC00 is 130048 in decimal. Adding a non-constant int to it promotes
        /// both operands to long in C#, so such a sum is not a uint without a cast.
        /// </summary>
        private const uint CApnAddress = 0x1FC00;

        /// <summary>
        /// Set to 300. As a const, its value is compiled into every expression that uses it and
        /// cannot change at run time.
        /// </summary>
        private const int MAX_APART_COUNT_ACCESS = 300;

        #endregion
        
        #region Class-Level Declarations

        /// <summary>
        /// A GUID in the braced registry format, which System.Guid's string constructor parses. The
        /// braces and hyphens are part of the constant value, so any API given this string must
        /// accept that format.
        /// </summary>
        private const String WINUSB_DEMO_GUID_STRING =
                                "{f70dc67d-82d5-4f4a-8f13-b16320e00b02}";

        /// <summary>
        /// An IntPtr field defaults to IntPtr.Zero, so it compares equal to IntPtr.Zero until a
        /// handle is stored in it.
        /// </summary>
        private IntPtr deviceNotificationHandle;
        /// <summary>
        /// myDeviceDetected starts false and myDevicePathName starts null. Code that reads the path
        /// cannot assume it is non-null just because the form exists.
        /// </summary>
        private bool myDeviceDetected;
        private String myDevicePathName;

        private int layer = 0;
        private bool TickTimerSend;
        #endregion

        private bool bFirmwareFileLoaded;


        /// <summary>
        /// Unlike the private fields, _LockTimer is internal, so any type in the same assembly can
        /// read or set it directly on a frmMain instance. It starts false.
        /// </summary>
        internal bool _LockTimer = false;
        /// <summary>
        /// Typed with its full CyreRa namespace even though CyreRa is imported; it is null until
        /// assigned.
        /// </summary>
        private CyreRa.frmRequestAction requestAction;
        /// <summary>
        /// MaxTries is 5. A loop written as for (int i = 0; i &lt; MaxTries; i++) runs five times,
        /// while one using &lt;= would run six.
        /// </summary>
        private const int MaxTries = 5;

        /// <summary>
        /// These three start as false, false and DialogResult.No. No is set explicitly here; the
        /// enum's default value would be DialogResult.None.
        /// </summary>
        private bool hasAskedIfShouldIgnoreFurtherPrompts = false;
        private bool shouldIgnoreFurtherPrompts = false;
        private DialogResult defaultPromptResponse = DialogResult.No;

        /// <summary>
        /// DateTime.Now is read once, when the form is constructed, and gives local time.
        /// releaseTime keeps that value until reassigned and does not advance on its own.
        /// </summary>
        private DateTime releaseTime = DateTime.Now;
        /// <summary>
        /// Each of these five flags is set false explicitly, so a new form starts with none of them
        /// set.
        /// </summary>
        private bool bButtonLoadAllowSend = false;
        private bool AdvancedModeEnabled = false;
        private bool cancelSendAudio = false;
        private bool runTesteTag = false;
        private bool pauseTestTag = false;

        /// <summary>
        /// From here on, the fields are Windows Forms controls and components declared without
        /// initializers. Each is null until something creates and assigns it, and using one before
        /// then throws NullReferenceException.
        /// </summary>
        private Button btCarregar;
        private TabPage tabLista3;
        private TabPage tabLista2;
        private Label lblNameList1;
        private TextBox txtFirmwareFileLoaded;
        private Label lblListAmmount1;
        /// <summary>
        /// A ListBox stores its items as objects and shows each one through its ToString(); the
        /// same holds for listContact2, listContact3 and listContactPulse.
        /// </summary>
        private ListBox listContact1;
        private TextBox txtFirmwareVersionEquip;
        private Button btImportList1;
        private Label label17;
        private Label label16;
        private Button btClearList1;
        private TabPage tabDiagnostico;
        private Label lblRoaming;
        private TextBox txtDiagnosticoMessage;
        private CheckBox chEnableDiagnostico;
        private Button btDeleteList1;
        private TextBox txtAddList1;
        private Label labelUSB;
        private Label sinalGraf;
        private Label lblNivelSinal;

        private Label label25;
        /// <summary>
        /// A MenuStrip hosts ToolStripMenuItem entries. Below it, sairToolStripMenuItem is a
        /// ToolStripSeparator, not a clickable item; the clickable entry with that name is
        /// sairToolStripMenuItem1.
        /// </summary>
        private MenuStrip menuStrip2;
        private ToolStripMenuItem arquivoToolStripMenuItem;
        private ToolStripMenuItem menuAbrir;
        private ToolStripSeparator sairToolStripMenuItem;
        private ToolStripMenuItem sairToolStripMenuItem1;
        private ToolStripMenuItem dadosToolStripMenuItem;
        private ToolStripMenuItem carregarToolStripMenuItem;
        private ToolStripMenuItem enviarToolStripMenuItem;
        /// <summary>
        /// A ToolStripStatusLabel is a ToolStrip item, not a control, and has no Invoke of its own.
        /// Updating its Text from a worker thread has to be marshaled through the form or its
        /// strip.
        /// </summary>
        private ToolStripStatusLabel mensagemTexto;
        private StatusStrip statusStrip1;
        private Button btAddList1;
        private TabPage tabLista1;
        private TextBox txtVolumeRx;
        private TextBox txtVolumeTx;
        /// <summary>
        /// A TrackBar's Value is an int that must lie between Minimum and Maximum; setting it
        /// outside that range throws ArgumentOutOfRangeException.
        /// </summary>
        private TrackBar tbVolumeRx;
        private TrackBar tbVolumeTx;
        private Label label5;
        private Label label4;
        /// <summary>
        /// Nine combo boxes, cbDigIni1 to cbDigIni9, declared here from 9 down to 1. Field order
        /// has no effect at run time; layout and tab order come from how each control is added and
        /// configured.
        /// </summary>
        private ComboBox cbDigIni9;
        private ComboBox cbDigIni8;
        private ComboBox cbDigIni7;
        private ComboBox cbDigIni6;
        private ComboBox cbDigIni5;
        private ComboBox cbDigIni4;
        private ComboBox cbDigIni3;
        private ComboBox cbDigIni2;
        private ComboBox cbDigIni1;
        private ComboBox cbCallPermission;
        private ComboBox cbInversaoPolaridade;
        private ComboBox cbFidelizador1;
        private TextBox txtFidelizador1;
        private Label lblInversaoPolaridade;
        private Button btArquivoFirmware;
        private Label lblDigitosIniciais;
        private Label lblPermissaoChamada;
        /// <summary>
        /// tabPageCtrl is the TabControl. A TabPage field only appears as a tab once it is added to
        /// a TabPages collection, and removing a page from that collection hides it without
        /// disposing it.
        /// </summary>
        private TabControl tabPageCtrl;
        private CheckBox chBlockInCall;
        private CheckBox chWhitelist;
        private CheckBox chFidelizador;
        private CheckBox chCallBack;
        private Button btDefault;
        private TabPage tabAdvancedCfg;
        private TextBox txtChamarRamal;
        private Label lblChamarRamal;
        /// <summary>
        /// A MaskedTextBox limits typed input to a mask set on the control. Its Text can still
        /// contain prompt or literal characters, depending on the TextMaskFormat setting.
        /// </summary>
        private MaskedTextBox txtTempoMaxSainte;
        private MaskedTextBox txtTempoMaxEntrante;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label lblMultGancho;
        private MaskedTextBox txtTempoForaGancho;
        private Label lblTempoFoneGancho;
        private ComboBox cbBina;
        private Label lblProtocoloBina;
        private Label label8;
        private MaskedTextBox txtCodigoLocal;
        private MaskedTextBox txtDigitosDDD;
        private Label label7;
        private MaskedTextBox txtDigitosLocal;
        private Label label6;
        private TabPage tabFirmware;
        private Button btEnviarFirmware;
        private Button btEnviar;
        /// <summary>
        /// A single ToolTip component can attach text to many controls through SetToolTip, so one
        /// instance serves the whole form.
        /// </summary>
        private ToolTip toolTip1;
        private Button btBootloader;
        /// <summary>
        /// Written as System.Windows.Forms.Timer because System.Threading is also imported and
        /// declares its own Timer, which would make a bare Timer ambiguous. A Forms timer raises
        /// Tick on the UI thread, so its handlers can touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timerStatus;
        private System.Windows.Forms.Timer timerCheckDevice;
        private Label label27;
        private Button btAddList3;
        private Label lblNameList3;
        private Label lblListAmmount3;
        private ListBox listContact3;
        private Button btImportList3;
        private Button btClearList3;
        private Button btDeleteList3;
        private TextBox txtAddList3;
        private Button btAddList2;
        private Label lblNameList2;
        private Label lblListAmmount2;
        private ListBox listContact2;
        private Button btImportList2;
        private Button btClearList2;
        private Button btDeleteList2;
        private TextBox txtAddList2;
        private Label label28;
        /// <summary>
        /// A ToolStripProgressBar's Value must stay between Minimum and Maximum; otherwise setting
        /// it throws ArgumentOutOfRangeException.
        /// </summary>
        private ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// An IContainer collects components constructed with it, so disposing the container
        /// disposes all of them together. It is null until created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CheckBox chBlockID;
        private TabPage tabDebugUSB;
        private Label label29;
        private TextBox txtDelay;
        private TextBox txtDebug;
        private CheckBox cbPause;
        private Button btClearDebug;
        private TabPage tabTestBootLoader;
        private Button btClearFirmware;
        private Label label33;
        private Label label32;
        private TextBox txtStopAddress;
        private TextBox txtStartAddress;
        private Button btTestBoot;
        private Button btSendTest;
        private Label label30;
        private TextBox txtBlockSize;
        private Button btReadAllMemory;
        private Label lblSigame;
        private TextBox txtSigame;
        private TabPage tabAlarme;
        /// <summary>
        /// These two are written with the full System.Windows.Forms namespace while later
        /// RadioButton fields are not; both spellings name the same type.
        /// </summary>
        private System.Windows.Forms.RadioButton rbAlarmeGPRS;
        private System.Windows.Forms.RadioButton rbAlarmeSMS;
        private Panel panelAlarme;
        private TabPage tabMainCfg;
        private TabPage tabAgendaApart;
        private Button btAddApartList;
        private TextBox txtContactApart1;
        private TextBox txtApart;
        private Label lblContactNumber;
        private Label label18;
        private Button btRemoveApart;
        private Button btImportMP1TCondList;
        private Button btExportMP1TCondList;
        private TextBox txtFirmwareDebug;
        private ToolStripMenuItem menuExport;
        private CheckBox chDiagAdv;
        private TabPage tabSlic;
        private TextBox txtDiagSlic;
        private TabPage tabUSB;
        private Label label21;
        private TextBox txtCount;
        private Label label20;
        private TextBox txtAddress;
        private Button btWrite;
        private Button btReadAdd;
        private Label label22;
        private TextBox txtContent;
        private TabPage tabAPN;
        private TextBox txtPassApn;
        private Label label34;
        private TextBox txtUsrApn;
        private Label label31;
        private TextBox txtApn;
        private Label label23;
        private TextBox txtPortServApn;
        private Label label35;
        private TextBox txtAddressApn;
        private Label label36;
        private CheckBox cbConectarApn;
        private Label lblModType;
        private Label lblBandSelection;
        private ComboBox cbBandSelection;
        private ToolStripMenuItem menuSalvarComo;
        private Label lblSimInfo;
        private Label lblModuleModel;
        private LinkLabel linkLocate;
        private LinkLabel linkCleanSelectionApart;
        private LinkLabel linkClearApartList;
        private Label lblSelectedApart;
        private TabPage tabMemoria;
        private Button btDeleteExternal;
        private Button btReadExternal;
        private Button btWriteExternal;
        private TextBox txtLogExternal;
        private Button btClearEMLog;
        private TabPage tabEvents;
        private NumericUpDown numCommand;
        private Button btReadExternalComand;
        private DataGridView dgvEvents;
        private Button btClearEventTable;
        private TextBox txtFidelizador2;
        private TextBox txtImei;
        /// <summary>
        /// Nine DataGridViewTextBoxColumn objects, from ID to IO. A column shows only once it is
        /// added to a grid's Columns collection, and its position follows that order rather than
        /// field order.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn Hour;
        private DataGridViewTextBoxColumn Line;
        private DataGridViewTextBoxColumn Apto;
        private DataGridViewTextBoxColumn Command;
        private DataGridViewTextBoxColumn User;
        private DataGridViewTextBoxColumn IO;
        private ComboBox cbFidelizador2;
        private DataGridView dataApart;
        private DataGridViewTextBoxColumn colApart;
        private DataGridViewTextBoxColumn colContato;
        /// <summary>
        /// Another System.Windows.Forms.Timer, fully qualified for the same reason as timerStatus
        /// and timerCheckDevice.
        /// </summary>
        private System.Windows.Forms.Timer timer_scrollBar;
        private ToolStripMenuItem ajudaToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private Label lblComand1;
        private TextBox txtSearchCommand2;
        private TextBox txtSearchCommand1;
        private Label lblTempoTransbordoContatos;
        private Label lblToquesTransbordo;
        private TabPage tabAccessCtrl;
        private DataGridView dgvAcessRules;
        private Button btApartAccessControl;
        private Button btDelAccessRule;
        private Button btEditAccessRule;
        private Button btAddAccessRule;
        private Label label15;
        private ComboBox cbApartAccessRules;
        private DataGridViewTextBoxColumn clmType;
        private DataGridViewTextBoxColumn dgvAccessColumnPass;
        private DataGridViewTextBoxColumn clmUuid;
        private TabPage tabPainel;
        private CheckBox chEnableIntertravamento;
        private Label label44;
        private TextBox txtTempoAcionamentoRele;
        private Label label45;
        private TextBox txtTempoAcionamentoAux;
        private Label label42;
        private TextBox txtNrAlarmePortaAberta;
        private TextBox txtNrAlarmeTamper;
        private CheckBox chEnableAlarmeTamper;
        private Label label40;
        private TextBox txtTempoAvisoPortaAberta;
        private Label label39;
        private ComboBox cbOperSaida2;
        private Label label38;
        private ComboBox cbOperSaida1;
        private Label label37;
        private ComboBox cbFuncBotoeira2;
        private Label label26;
        private ComboBox cbFuncBotoeira1;
        private CheckBox chEnableAvisoPortaAberta;
        private TextBox txtTempoTransbordoContatos;
        private TextBox txtToquesTransbordo;
        private CheckBox chPauseTimer;
        private Button btExportAccessRule;
        private Button btImportAccessRule;
        private CheckBox chBlockProg;
        private Button btClearDiag;
        private Label lblDateTime;
        private ToolStripMenuItem definirDataEHOraToolStripMenuItem;
        private TabPage tabPorteiro;
        private Label lblFuncChamadaEntrante;
        private CheckBox chEnableProcessamentoDTMF;
        private ComboBox cbFuncChamadaEntrante;
        private Label lblDuracaoTom;
        private TextBox txtToneDuration;
        private CheckBox chEnableControleCaixaPostal;
        private Button btClearAccess;
        private Label lblSIM2;
        private Label lblSim1;
        private CheckBox chBlockAllCalls;
        private CheckBox chBlockPanelMF;
        private Label lblDemo;
        private TabPage tabAccessControl485;
        private DataGridView dgViewAccessControl;
        private TabPage tabIdentifyTAG;
        private Label label2;
        private Label label1;
        private TextBox txtApartTag;
        private TextBox txtTagID;
        private Button btIdentifyTAG;
        private CheckBox chBlockCallOnFXO;
        private Label lblRamalChamadaFXO;
        private TextBox txtRamalChamadaFXO;
        private Label lblFuncaoChamadaFXO;
        private ComboBox cbFuncaoChamadaFXO;
        private DataGridViewTextBoxColumn colApartamento;
        private DataGridViewTextBoxColumn colEndereco;
        /// <summary>
        /// In a combo-box column, each cell's value must match one of the column's items or its
        /// data source. Otherwise the grid raises its DataError event when the cell is formatted.
        /// </summary>
        private DataGridViewComboBoxColumn colOperacao;
        private DataGridViewTextBoxColumn colTempo;
        private DataGridViewTextBoxColumn colSaida;
        private DataGridViewTextBoxColumn colComando;
        /// <summary>
        /// The cells of a check-box column hold object values, and an unset cell can be null. Code
        /// that reads them must compare or cast rather than assume a bool.
        /// </summary>
        private DataGridViewCheckBoxColumn colParsed;
        private Label lblTeleRedePreferencial;
        private ComboBox cbTeleRedePreferencial;
        private TabPage tabTelemetrixConn;
        private TextBox txtTransmissionInterval;
        private Label label52;
        private TextBox txtInactiveConnection;
        private Label label51;
        private Label label41;
        private ComboBox cbWifiMode;
        private Label label10;
        private TextBox txtWifiPass;
        private Label label11;
        private TextBox txtSSID;
        private CheckBox chDHCP;
        private CheckBox chTeleEnableWifi;
        private Label label48;
        private TextBox txtWifiDNS;
        private Label label47;
        private TextBox txtWifiGateway;
        private Label label46;
        private TextBox txtWifiMask;
        private Label label24;
        private TextBox txtWifiIP;
        private Label label9;
        private TextBox txtTeleSecondaryServer;
        private CheckBox chTeleEnableCel;
        private Label label3;
        private TextBox txtTelePrimaryServer;
        private TabPage tabTelemetrixIOs;
        private CheckBox chKeepActiveConnection;
        /// <summary>
        /// A FlowLayoutPanel places its children in the order of its Controls collection and wraps
        /// them by default. Controls added at run time line up without explicit positions.
        /// </summary>
        private FlowLayoutPanel flPanelTelemetriaInput;
        private FlowLayoutPanel flPanelTelemetriaOutput;
        private TabPage tabTelemetrixConfigIOs;
        private Label label49;
        private TextBox txtDebounceInputDiferencial;
        private Label label50;
        private TextBox txtDebounceInputPulsada;
        private TextBox txtDataCheckInterval;
        private Label label53;
        private Button btTeleTipo3;
        private Button btTeleTipo2;
        private Button btTeleTipo1;
        private Button btOutput4;
        private Button btOutput3;
        private Button btOutput2;
        private Button btOutput1;
        private TabPage tabStatusWifi;
        private TextBox txtStatusWifi;
        private Label lblNtpTz;
        private TextBox txtNTPTZ;
        private Button btAvaliableWifi;
        private GroupBox gbModosTelemetrix;
        private Button btSendCommandUSB;
        private TextBox txtComandoUSB;
        private TextBox txtErrorWifi;
        private Button btDeleteSenhas;
        private TextBox txtSetCountIO;
        private ComboBox cbIOSetCount;
        private Button btSetCountIO;
        private TabPage tabMG2P;
        private Label label56;
        private TextBox txtHookTime2;
        private Label label55;
        private CheckBox chIgnoreDTMF1;
        private TextBox txtHookTime1;
        private Label label54;
        private CheckBox chIgnoreDTMF2;
        private Label label59;
        private TextBox txtRTC_TRIS;
        private Label lblTRIS;
        private Label label61;
        private TextBox txtMinFree;
        private Label label62;
        private TextBox txtMaxOcupied;
        private Label label63;
        private Label label57;
        private TextBox txtDiscardDTMF2;
        private Label label58;
        private TextBox txtDiscardDTMF1;
        private Label label60;
        private LinkLabel lblRestoreDefault;
        private Label lblCom2;
        private Label lblCom1;
        private GroupBox bgBtSaidas;
        private GroupBox gbConfigWifi;
        private Button btWriteTag;
        private TabPage tabConfigControles;
        private CheckBox chCREnableBuzzer;
        private Label label70;
        private TextBox txtCRRS485Address;
        private CheckBox chCREnableRS485;
        private Label label68;
        private TextBox txtCRDurationPulseRelay2;
        private Label label69;
        private TextBox txtCRDurationPulseRelay1;
        private Label label67;
        private TextBox txtCRQtdPulseRelay2;
        private Label label66;
        private TextBox txtCRQtdPulseRelay1;
        private ComboBox cbCROpButton2;
        private Label label65;
        private CheckBox chCREnableInterlock;
        private Label label64;
        private ComboBox cbCROpButton1;
        private CheckBox chCREnableAlertOpenSensor;
        private TextBox txtCRTempoSensorAberto;
        private Label label19;
        private Label label71;
        private TextBox txtCRNTPTimeZone;
        private GroupBox groupBox1;
        /// <summary>
        /// RadioButtons with AutoCheck uncheck only the siblings in the same parent container.
        /// Buttons placed in different group boxes therefore switch independently of each other.
        /// </summary>
        private RadioButton rbRelay2Pulsado;
        private RadioButton rbRelay2Fixo;
        private GroupBox gbCRPulseR1;
        private RadioButton rbRelay1Pulsado;
        private RadioButton rbRelay1Fixo;
        private GroupBox gbConfigsKeepConnection;
        private TabPage tabBravoFXS;
        private Label label74;
        private ComboBox cbBravoFXSRoute;
        private TextBox txtBravoPainelFXSVolumeRX;
        private TextBox txtBravoPainelFXSVolumeTX;
        private TrackBar tbBravoPainelFXSVolumeRX;
        private TrackBar tbBravoPainelFXSVolumeTX;
        private Label label72;
        private Label label73;
        private CheckBox chBravoFXSEnableInterlock;
        private GroupBox gbBravoVolume2;
        private Label label75;
        private Label label76;
        private TrackBar tbBravoCelFXSVolumeTX;
        private TextBox txtBravoCelFXSVolumeRX;
        private TrackBar tbBravoCelFXSVolumeRX;
        private TextBox txtBravoCelFXSVolumeTX;
        private GroupBox gbBravoVolume1;
        private Label label79;
        private Label label78;
        private TextBox txtBravoLimiteSainte;
        private Label label77;
        private TextBox txtBravoLimiteEntrante;
        private Label label80;
        private TextBox txtBravoFXSTransbordoPortaria;
        private CheckBox chBravoFXSPortariaEncaminhaFXS;
        private TabPage tabAudio;
        private Label label81;
        private TextBox txtAudioFileName;
        private Button btAudioFile;
        private Button btStopSendAudio;
        private Button btSendAudio;
        private Label lblStatusUSBAudio;
        private TabPage tabAccessControlParams;
        private TextBox txtTempoDuracaoAcesso;
        private Label label83;
        private TextBox txtToleranciaAcesso;
        private Label label82;
        private CheckBox chEnableAccessControlFunc;
        private TabPage tabVocalizacao;
        private CheckBox chVocTransbordo;
        private CheckBox chVocPortaAberta;
        private CheckBox chVocAcessoRestrito;
        private CheckBox chVocAcessoInvalido;
        private CheckBox chVocAcionamento;
        private CheckBox chVocNumeroInvalido;
        private CheckBox chVocChamada;
        private CheckBox chEnableVocalizacao;
        private TextBox txtDigitosApartamento;
        private Label lblDigitosApartamento;
        private TabPage tabBravoFXO;
        private Label label84;
        private Label label85;
        private TextBox txtBravoFXOMaxSainte;
        private Label label88;
        private TextBox txtBravoFXOMaxEntrante;
        private CheckBox chBravoFXOHabilitarDeteccaoAtendimento;
        private CheckBox chBravoFXOIgnorarTomLinha;
        private CheckBox chBravoFXOBloqueioEntrante;
        private GroupBox groupBox3;
        private Label label86;
        private Label label87;
        private TrackBar tbBravoFXOVolumeTx;
        private TextBox txtBravoFXOVolumeRx;
        private TrackBar tbBravoFXOVolumeRx;
        private TextBox txtBravoFXOVolumeTx;
        private Label label89;
        private TextBox txtBravoFXOTransbordo;
        private Label label90;
        private TextBox txtBravoFXOMaxFreqRing;
        private LinkLabel lblResetTelemetrix;
        private TabPage tabTempAccess;
        private Button btDeleteTempAccess;
        private DataGridView dgvTempAccess;
        private DataGridViewTextBoxColumn dgvcApart;
        private DataGridViewTextBoxColumn dgvcPassword;
        private DataGridViewTextBoxColumn dgvcGuid;
        private CheckBox chIdentifyControls;
        private CheckBox chIgnoreKeyboardDial;
        private CheckBox chEnableVoLTE;
        private Label lblComunicacaoExterna;
        private ComboBox cbComunicacaoExterna;
        private CheckBox chEnableVad;
        private Label lblVADSen;
        private TextBox txtSensibilidadeVAD;
        private TabPage tabTurnos;
        private GroupBox gbTurnoRemoto;
        private Label label91;
        private Label label92;
        private MaskedTextBox txtTurnoCelularEnd;
        private MaskedTextBox txtTurnoCelularBeg;
        private CheckBox chTurnoCelularSab;
        private CheckBox chTurnoCelularSex;
        private CheckBox chTurnoCelularQui;
        private CheckBox chTurnoCelularQua;
        private CheckBox chTurnoCelularTer;
        private CheckBox chTurnoCelularSeg;
        private CheckBox chTurnoCelularDom;
        private CheckBox chEnableTurnoRemoto;
        private GroupBox gbTurnoFXS;
        private Label label93;
        private Label label94;
        private MaskedTextBox txtTurnoFXSEnd;
        private MaskedTextBox txtTurnoFXSBeg;
        private CheckBox chTurnoFXSSab;
        private CheckBox chTurnoFXSSex;
        private CheckBox chTurnoFXSQui;
        private CheckBox chTurnoFXSQua;
        private CheckBox chTurnoFXSTer;
        private CheckBox chTurnoFXSSeg;
        private CheckBox chTurnoFXSDom;
        private CheckBox chEnableTurnoFXS;
        private Label lblLinearMicrofonia;
        private TextBox txtLinearMicrofonia;
        private Label lblMuteMicrofonia;
        private TextBox txtMuteMicrofonia;
        private CheckBox chEnableTransbordoPortaria;
        private CheckBox chEnablePeriodRemoto;
        private CheckBox chEnablePeriodFXS;
        private TabPage tabAcessoNetwork;
        private TextBox txtAcessoServAddress;
        private CheckBox chAcessoEnableCelular;
        private Label label95;
        private TabPage tabAcessoGPIO;
        private GroupBox gbAcessoCelular;
        private TextBox txtAcessoSecServAddress;
        private Label label96;
        private TextBox txtAcessoDNSEther;
        private Label label99;
        private TextBox txtAcessoGatewayEther;
        private Label label100;
        private TextBox txtAcessoMaskEther;
        private Label label97;
        private TextBox txtAcessoIPEther;
        private Label txtAcessoEtherIP;
        private CheckBox chEnableAcessoDHCP;
        private TextBox txtAcessoPassCelular;
        private TextBox txtAcessoAPNCelular;
        private Label label101;
        private Label label103;
        private TextBox txtAcessoUsuarioCelular;
        private Label label102;
        private Label label98;
        private ComboBox cbAcessoCelularBand;
        private TextBox txtAcessoFuso;
        private Label label104;
        private ComboBox cbAcessoBot1;
        /// <summary>
        /// NumericUpDown.Value is a decimal that must lie between Minimum and Maximum. Assigning a
        /// value outside that range throws ArgumentOutOfRangeException, so a stored number loaded
        /// into one of these controls needs a range check first.
        /// </summary>
        private NumericUpDown ntxtAcessoTempoP4;
        private NumericUpDown ntxtAcessoTempoP3;
        private NumericUpDown ntxtAcessoTempoP2;
        private CheckBox chAcessoSensorP4;
        private CheckBox chAcessoSensorP3;
        private Label label107;
        private CheckBox chAcessoSensorP2;
        private CheckBox chAcessoSensorP1;
        private Label label106;
        private CheckBox chAcessoInter2;
        private TextBox txtAcessoAddress485;
        private NumericUpDown ntxtAcessoTempoP1;
        private Label label105;
        private CheckBox chAcessoInter1;
        private NumericUpDown ntxtAcessoTempoPulso4;
        private NumericUpDown ntxtAcessoQtdPulso4;
        private ComboBox cbAcessoBot4;
        private NumericUpDown ntxtAcessoTempoPulso3;
        private NumericUpDown ntxtAcessoQtdPulso3;
        private ComboBox cbAcessoBot3;
        private NumericUpDown ntxtAcessoTempoPulso2;
        private NumericUpDown ntxtAcessoQtdPulso2;
        private ComboBox cbAcessoBot2;
        private CheckBox chAcessoEnableRS485;
        private CheckBox chAcessoEnableBuzzer;
        private NumericUpDown ntxtAcessoTempoPulso1;
        private NumericUpDown ntxtAcessoQtdPulso1;
        private Label label108;
        private Label label124;
        private Label label123;
        private Label label122;
        private Label label121;
        private Label label119;
        private Label label120;
        private Label label117;
        private Label label118;
        private Label label114;
        private Label label116;
        private Label label115;
        private Label label113;
        private Label label112;
        private Label label111;
        private Label label110;
        private Label label109;
        private ComboBox cbAcessoAcaoPortaAberta;
        private Label label126;
        private TabPage tabDefaultWiegand;
        private Label label127;
        private Label label128;
        private Label label129;
        private Label label130;
        private ComboBox cbAcessoDefaultAccWiegand4;
        private ComboBox cbAcessoDefaultAccWiegand3;
        private ComboBox cbAcessoDefaultAccWiegand2;
        private Label label131;
        private ComboBox cbAcessoDefaultAccWiegand1;
        private TabPage tabAcessoEmergencia;
        private ComboBox cbAcessoFuncaoArrombamento;
        private Label label125;
        private ComboBox cbAcessoAcaoEmergencia;
        private CheckBox chAcessoSensorArromabento;
        private Label label132;
        private ComboBox cbAcessoDisableArrombamento;
        private CheckBox chVocPortaria;
        private CheckBox chFXSBlockMF;
        private TabPage tabResetProgramavel;
        private CheckBox chResetInactiveConnection;
        private Label label134;
        private TextBox txtResetPeriodico;
        private Label label133;
        private TextBox txtResetSemSinal;
        private Label label136;
        private Label label135;
        private ToolStripMenuItem resetToolStripMenuItem;
        private GroupBox gbConfigRS485;
        private Label label138;
        private ComboBox cbRS485Mode;
        private Label lblAddressRS485;
        private TextBox txtAddressRS485;
        private Label lblDelaySigame;
        private TextBox txtDelaySigame;
        private TabPage tabValidacaoChamada;
        private Label label137;
        private TextBox txtMinTempoSegChamada;
        private Label lblMinTimeConsiderAnswer;
        private TextBox txtMinTimeAnswer;
        private Label lblSilenceHangup;
        private TextBox txtSilenceHangupTime;
        private Label lblVolumeVocalizacao;
        /// <summary>
        /// Like the other TrackBars, trackVolumeVocalizacao throws ArgumentOutOfRangeException if
        /// its Value is set outside Minimum..Maximum.
        /// </summary>
        private TrackBar trackVolumeVocalizacao;
        private Label lblBrilhoTeclado;
        private ComboBox cbBrilhoTeclado;
        private TextBox txtVolumeVocalizacaoValue;
        private Label lblVolumeTonsTeclado;
        private TextBox txtVolumeTonsTeclado;
        private TabPage tabAlarmesBravo;
        private CheckBox cbEnableTimeAlarme;
        private Label label140;
        private Label lblPainelSenhaPortaAberta;
        private TextBox txtSenhaDesabilitarPortaAberta;
        private CheckBox cbEnableAlarmeSabado;
        private CheckBox cbEnableAlarmeSexta;
        private CheckBox cbEnableAlarmeQuinta;
        private CheckBox cbEnableAlarmeQuarta;
        private CheckBox cbEnableAlarmeTerca;
        private CheckBox cbEnableAlarmeSegunda;
        private CheckBox cbEnableAlarmeDomingo;
        private Label label142;
        private Label label141;
        /// <summary>
        /// Despite the dtPicker prefix, both fields are MaskedTextBox controls, not DateTimePicker
        /// controls. Their content is a masked string, not a DateTime, and it must be parsed before
        /// being used as a time.
        /// </summary>
        private MaskedTextBox dtPickerEndAlarme;
        private MaskedTextBox dtPickerStartAlarme;
        private Label lblDefaultAddressReleExterno;
        private TextBox txtDefaultAddressReleExterno;
        private TabPage tabRS485Bravo;
        private Label label149;
        private Label label148;
        private Label label147;
        private TextBox txtRS485AddRele4;
        private TextBox txtRS485AddRele3;
        private TextBox txtRS485AddRele2;
        private Label label150;
        private TextBox txtRS485AddRele1;
        private Label label146;
        private TextBox txtRS485Comand4;
        private Label label145;
        private TextBox txtRS485Comand3;
        private Label label144;
        private TextBox txtRS485Comand2;
        private Label label143;
        private TextBox txtRS485Comand1;
        private GroupBox gbOptionsFXONovo;
        private CheckBox chBravoFXOInversaoPolaridade;
        private CheckBox chBravoFXOBackupLine;
        private CheckBox chBravoFXOCaixaPostal;
        private ComboBox cbFuncionamentoCelular;
        private Label lblFuncionamentoCelular;
        private TabPage tabFXOMP_TR;
        private CheckBox chMPTRInversaoPolaridadeFXO;
        private CheckBox chMPTRBackupFXO;
        private CheckBox chMPTRCaixaPostalFXO;
        private CheckBox chMPTREnableVAD;
        private Label label151;
        private TextBox txtMPTRTreshVAD;
        private CheckBox chMPTREnableDetectTone;
        private CheckBox chMPTRValidateDialTone;
        private TabPage tabTesteStress;
        private TextBox txtMessageTestStress;
        private Button btLimparMessageStressTest;
        private Button btRestartStressTest;
        private Label lblHotlineMP1TSlim;
        private TextBox txtHotlineMP1TSlim;
        private Label lblTempoHotlineMP1TSlim;
        private TextBox txtTempoHotlineMP1TSlim;
        private TabPage tabExportWeb;
        private Button btExportaAcessosWeb;
        private Button btExportaContactsWeb;
        private Button btExportaAgendaWeb;
        private GroupBox gbVocalizacaoBravo;
        private CheckBox chVocEnablePeriod;
        private Label lblFimVoc;
        private Label lblInicioVoc;
        private MaskedTextBox txtMaskVocalFim;
        private MaskedTextBox txtMaskVocalInicio;
        private CheckBox chVocWiegand;
        private Label lblVocalizacaoPortaria;
        private TextBox txtVocalizacaoPortaria;
        private TabPage tabTesteTags;
        private Button btClearMessageTestTAG;
        private TextBox txtMessageTestTAG;
        private Button btStartTestTAG;
        private Button btPauseTestTAG;
        private Label lblContagemTestTags;
        private CheckBox chPrintDebugTestTag;
        private RadioButton rbTesteTelefones;
        private RadioButton rbTesteTags;
        private NumericUpDown nudDelayLoopTeste;
        private Button btEnviarAT;
        private TextBox txtSendATCommand;
        private TabPage tabVolumeSIP;
        private Label label156;
        private Label label157;
        private Label label154;
        private Label label155;
        private Label label153;
        private Label label152;
        private TrackBar tbVol_SIP_SipPainel;
        private TrackBar tbVol_SIP_SipCelular;
        private TrackBar tbVol_SIP_CelularSip;
        private TrackBar tbVol_SIP_PainelCelular;
        private TrackBar tbVol_SIP_CelularPainel;
        private TrackBar tbVol_SIP_PainelSip;
        private TabPage tabSIP;
        private TextBox txtSIP_NumeroChamadaEntrante;
        private Label label159;
        private ComboBox cbSIPRotaChamadaEntrante;
        private Label label158;
        private TextBox txtSIP_TimeoutCall;
        private Label label160;
        private GroupBox gbOptionDialSIPAlarme;
        private RadioButton rbSIP_Alarme_OPT_Cel;
        private RadioButton rbSIP_Alarme_OPT_SIP;
        private TabPage tabStatusSIP;
        private TextBox txtSIP_Status;
        /// <summary>
        /// Also fully qualified as a Forms timer, so its Tick is raised on the UI thread like the
        /// other timers.
        /// </summary>
        private System.Windows.Forms.Timer timer_statusSIP;
        private CheckBox chVocProgramacao;
        private ToolStripMenuItem informarNumSerieToolStripMenuItem;
        private Label lblNrAlarmeTamper;
        private TabPage tabPulse;
        private Button btPulseMoveDown;
        private Button btPulseMoveUp;
        private Button btPulseRemove;
        private Button btPulseAdd;
        private TextBox txtContactPulse;
        private ListBox listContactPulse;
        private Label label163;
        private Label label162;
        private Label label161;
        private Label label43;
        private Label label164;
        private ComboBox cbPulseVocalizacao;
        private Label label165;
        private ToolStripMenuItem imprimirEtiquetaToolStripMenuItem;
        private Label label139;

        #region Class-Level Declarations

        /// <summary>
        /// print_index starts at 0 for each new form.
        /// </summary>
        private int print_index = 0;
        /// <summary>
        /// Font(string, float) takes its size in points by default, so this is a 10-point Arial
        /// font. It is created once per form instance, and Font implements IDisposable because it
        /// wraps a GDI+ handle.
        /// </summary>
        private Font printFont = new Font("Arial", 10);
        #endregion
    }
}
