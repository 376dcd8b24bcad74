/*
 * Handles the main form's events for the access-control grid, the telemetry input and output
 * modes, the Wi-Fi and cellular settings, field checks when a field is left, and sending an audio
 * file to the USB device. Device commands go through myWinUsbDevice.CommandOutbound between
 * WaitLockUSB and ReleaseLockUSB. Commands that change the device then wait for USBConfirmCommand
 * after the lock is released, and manual commands stop the status timer while they run. Audio is
 * read on the UI thread, then sent in MaxUsbLength chunks on a thread from StartThread, which
 * reports through TSSetControlText and watches the cancelSendAudio flag set by the stop button.
 * Field checks reset bad values through ParseFieldByte, a table of NumericParser and IPV4Parser in
 * CompareValueOnLeave, and ParseTimeMaskedText for HH:MM text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using CyreRa;
using CyreRa.Utils;

namespace WinUsbDemo
{
  internal partial class frmMain : Form, ITagManager
  {
    #region Acesso Automatico

    /// <summary>
    /// Works on the row above e.RowIndex, the row just committed above the grid's new row, filling
    /// defaults and unlocking its editable columns.
    /// </summary>
    private void dgViewAccessControl_RowsAdded( object sender, DataGridViewRowsAddedEventArgs e )
    {
      try
      {
        // Row 0 has no row above it, so there is nothing to fill.
        if( e.RowIndex < 1 )
          return;

        object val = dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 6 ].Value;
        // A "1" in column 6 keeps the row's values as they are; any other value, or none, gets the
        // defaults below.
        if( val == null || val.ToString() != "1" )
        {
          // Atribuindo valores padrão:
          dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 1 ].Value = "1";
          // Column 2 holds the translated text from LanguageMngr, so the stored value depends on
          // the current language.
          dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 2 ].Value = LanguageMngr.GetStringCI( "Fixo" );
          dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 3 ].Value = "4";
          dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 4 ].Value = "1";
          dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 5 ].Value = "*1";
        }


        // Columns 1, 4 and 5 are made editable whether or not the defaults were applied.
        dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 1 ].ReadOnly = false;
        dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 4 ].ReadOnly = false;
        dgViewAccessControl.Rows[ e.RowIndex - 1 ].Cells[ 5 ].ReadOnly = false;
      }
      catch( Exception ex )
      {
        // Any failure while filling the row is only shown to the user; the row stays in the grid.
        MessageBox.Show( ex.Message );
      }
    }

    /// <summary>
    /// Mono raises no RowsAdded for a row the user typed, and raises CellValueChanged while it is
    /// still the new row; it raises this once the row is one (and when the new row is entered).
    /// So a row above the new row without an operation (a column nobody types in) gets its
    /// defaults here, and its apartment check once the edit has ended (the check may remove the
    /// row); under .NET RowsAdded has always set them. (Mono also lets no cell of a read-only
    /// column be edited, hence Endereço, Saída and Comando are not read-only columns.)
    /// </summary>
    private void dgViewAccessControl_UserAddedRow( object sender, DataGridViewRowEventArgs e )
    {
      // e.Row is the new placeholder row, so the row the user just finished sits one index above
      // it.
      int row = e.Row.Index - 1;
      // An empty column 2 means RowsAdded has not filled this row yet, so the defaults are applied
      // only once.
      if( row >= 0 && dgViewAccessControl.Rows[ row ].Cells[ 2 ].Value == null )
      {
        // e.Row.Index is passed because RowsAdded itself subtracts one, so it works on the same
        // row as here.
        dgViewAccessControl_RowsAdded( sender, new DataGridViewRowsAddedEventArgs( e.Row.Index, 1 ) );
        // BeginInvoke runs the check after this event returns and the edit has ended; row is
        // captured by value, so the call still targets the same index.
        BeginInvoke( new MethodInvoker( () => dgViewAccessControl_CellValueChanged( sender, new DataGridViewCellEventArgs( 0, row ) ) ) );
      }
    }
    #endregion     

    /// <summary>
    /// Only the third function (index 2) shows the extension field; every other choice hides it.
    /// </summary>
    private void cbFuncaoChamadaFXO_SelectedIndexChanged( object sender, EventArgs e )
    {
      bool state = ( cbFuncaoChamadaFXO.SelectedIndex == 2 );
      lblRamalChamadaFXO.Visible = state;
      txtRamalChamadaFXO.Visible = state;

    }

    /// <summary>
    /// Any key that is not a digit or a control key such as Backspace is dropped.
    /// </summary>
    private void txtRamalChamadaFXO_KeyPress( object sender, KeyPressEventArgs e )
    {
      if( !Char.IsDigit( e.KeyChar ) && !Char.IsControl( e.KeyChar ) )
        e.Handled = true;
    }

    /// <summary>
    /// Leaving the extension empty sets the function back to index 0, and the SelectedIndexChanged
    /// handler then hides the field again.
    /// </summary>
    private void txtRamalChamadaFXO_Leave( object sender, EventArgs e )
    {
      if( txtRamalChamadaFXO.Text == "" )
        cbFuncaoChamadaFXO.SelectedIndex = 0;
    }

    private void panelTeleEntradas_Paint( object sender, PaintEventArgs e )
    {

    }

    /// <summary>
    /// With DHCP on, IP, mask and gateway become read-only; DNS stays editable.
    /// </summary>
    private void chDHCP_CheckedChanged( object sender, EventArgs e )
    {
      bool state = chDHCP.Checked;
      txtWifiIP.ReadOnly = state;
      txtWifiMask.ReadOnly = state;
      txtWifiGateway.ReadOnly = state;
    }

    /// <summary>
    /// Turning Wi-Fi on or off enables or disables every Wi-Fi field together.
    /// </summary>
    private void chTeleEnableWifi_CheckedChanged( object sender, EventArgs e )
    {
      bool state = chTeleEnableWifi.Checked;
      gbConfigWifi.Enabled = state;
      txtWifiIP.Enabled = state;
      txtWifiMask.Enabled = state;
      txtWifiGateway.Enabled = state;
      txtWifiDNS.Enabled = state;
      cbWifiMode.Enabled = state;
      txtSSID.Enabled = state;
      txtWifiPass.Enabled = state;
      chDHCP.Enabled = state;

      // A mode is chosen when Wi-Fi is turned on and none was set, so the combo is never left
      // blank while enabled.
      if( state && cbWifiMode.SelectedIndex == -1 )
        cbWifiMode.SelectedIndex = 0;
    }

    /// <summary>
    /// The preferred-network choice is both shown and enabled only while cellular is on.
    /// </summary>
    private void chTeleEnableCel_CheckedChanged( object sender, EventArgs e )
    {
      bool state = chTeleEnableCel.Checked;
      lblTeleRedePreferencial.Visible = state;
      cbTeleRedePreferencial.Visible = state;
      lblTeleRedePreferencial.Enabled = state;
      cbTeleRedePreferencial.Enabled = state;
    }

    /// <summary>
    /// Mode 1: all 16 inputs go to mode 0, inputs 0 to 7 to mode 1, and inputs 8, 10, 12 and 14 to
    /// mode 2. Outputs 0 to 2 end enabled and output 3 disabled.
    /// </summary>
    private void btTeleTipo1_Click( object sender, EventArgs e )
    {
      // The cast expects the first 16 controls of the panel to be ucInputTelemetrix; any other
      // control there throws InvalidCastException.
      for( int i = 0; i < 16; i++ )
        ( (ucInputTelemetrix)flPanelTelemetriaInput.Controls[ i ] ).SetMode( 0, false );

      for( int i = 0; i < 8; i++ )
        ( (ucInputTelemetrix)flPanelTelemetriaInput.Controls[ i ] ).SetMode( 1, false );

      for( int i = 8; i < 16; i += 2 )
        ( (ucInputTelemetrix)flPanelTelemetriaInput.Controls[ i ] ).SetMode( 2, false );

      for( int i = 0; i < 4; i++ )
      {
        ucOutputTelemetrix curr = (ucOutputTelemetrix)flPanelTelemetriaOutput.Controls[ i ];
        curr.SetEnable( true );

        // Output 3 is first enabled like the others, then disabled, so it ends disabled.
        if( i == 3 )
          curr.SetEnable( false );
      }

      SwitchActiveMode( btTeleTipo1 );
    }

    /// <summary>
    /// Marks the given mode button green and the other two light grey, so the colour shows the
    /// active mode.
    /// </summary>
    void SwitchActiveMode( Button src )
    {
      var btns = new[] { btTeleTipo1, btTeleTipo2, btTeleTipo3 };
      for( int i = 0; i < btns.Length; i++ )
      {
        if( src == btns[ i ] )
          btns[ i ].BackColor = Color.Green;
        else
          btns[ i ].BackColor = Color.LightGray;
      }
    }

    /// <summary>
    /// Mode 2 is mode 1 without the mode 2 step: inputs 0 to 7 in mode 1, the rest in mode 0, and
    /// output 3 disabled.
    /// </summary>
    private void btTeleTipo2_Click( object sender, EventArgs e )
    {
      for( int i = 0; i < 16; i++ )
        ( (ucInputTelemetrix)flPanelTelemetriaInput.Controls[ i ] ).SetMode( 0, false );

      for( int i = 0; i < 8; i++ )
        ( (ucInputTelemetrix)flPanelTelemetriaInput.Controls[ i ] ).SetMode( 1, false );

      for( int i = 0; i < 4; i++ )
      {
        ucOutputTelemetrix curr = (ucOutputTelemetrix)flPanelTelemetriaOutput.Controls[ i ];
        curr.SetEnable( true );

        if( i == 3 )
          curr.SetEnable( false );
      }

      SwitchActiveMode( btTeleTipo2 );
    }

    /// <summary>
    /// Mode 3: all 16 inputs go to mode 1, outputs 0 and 1 are enabled, and outputs 2 and 3 are
    /// disabled.
    /// </summary>
    private void btTeleTipo3_Click( object sender, EventArgs e )
    {
      for( int i = 0; i < 16; i++ )
        ( (ucInputTelemetrix)flPanelTelemetriaInput.Controls[ i ] ).SetMode( 1, false );

      for( int i = 0; i < 4; i++ )
      {
        ucOutputTelemetrix curr = (ucOutputTelemetrix)flPanelTelemetriaOutput.Controls[ i ];
        curr.SetEnable( true );

        if( i >= 2 )
          curr.SetEnable( false );
      }

      SwitchActiveMode( btTeleTipo3 );
    }

    void SendCommandIO( object sender )
    {
      // Byte 0 is the output index from 0 to 3, byte 1 the new state (1 on, 0 off), and byte 2
      // stays 0.
      byte[] command = new byte[ 3 ];

      // The button colour is the only record of the output state, so it is flipped before the
      // command is sent, and back when the command fails. A sender that is not a button sends all
      // zeros.
      if( sender is Button )
      {
        Button bt = (Button)sender;

        if( bt.BackColor == Color.Green )
        {
          command[ 1 ] = 0;
          bt.BackColor = Color.LightGray;
        }
        else
        {
          bt.BackColor = Color.Green;
          command[ 1 ] = 1;
        }

        // For example, btOutput3 while grey becomes green and sends {2, 1, 0}.
        if( bt == btOutput1 )
          command[ 0 ] = 0;
        if( bt == btOutput2 )
          command[ 0 ] = 1;
        if( bt == btOutput3 )
          command[ 0 ] = 2;
        if( bt == btOutput4 )
          command[ 0 ] = 3;
      }

      // On failure the colour is set back: command[1] equal to 1 means the button was turned
      // green, so it goes back to light grey.
      if( !SendCommOutput( command ) && sender is Button )
        ( (Button)sender ).BackColor = command[ 1 ] == 1 ? Color.LightGray : Color.Green;
    }

    /// <summary>
    /// Sends arr as command 32, then waits for the device's confirmation after the lock is
    /// released, so other USB users are not held back during the wait. Any exception gives false.
    /// </summary>
    bool SendCommOutput( byte[] arr )
    {
      try
      {
        WaitLockUSB( -1 );
        try
        {
          if( !myWinUsbDevice.CommandOutbound( 32, arr ) )
            return false;
        }
        finally
        {
          // The finally block releases the lock even when CommandOutbound returns false or throws.
          ReleaseLockUSB( 1 );
        }
        if( !USBConfirmCommand( CodeConfirm, MaxTries ) )
          return false;
        return true;
      }
      catch( Exception )
      {
        return false;
      }
    }

    /// <summary>
    /// Same pattern as SendCommOutput, with command 33 and the one-byte payload {1}.
    /// </summary>
    bool SendCommUpdateFlash()
    {
      try
      {
        WaitLockUSB( -1 );
        byte[] arr = new byte[] { 1 };
        try
        {
          if( !myWinUsbDevice.CommandOutbound( 33, arr ) )
            return false;
        }
        finally
        {
          ReleaseLockUSB( 1 );
        }
        if( !USBConfirmCommand( CodeConfirm, MaxTries ) )
          return false;
        return true;
      }
      catch( Exception )
      {
        return false;
      }
    }

    private void btOutput1_Click( object sender, EventArgs e )
    {
      SendCommandIO( btOutput1 );
    }

    private void btOutput2_Click( object sender, EventArgs e )
    {
      SendCommandIO( btOutput2 );
    }

    private void btOutput3_Click( Object sender, EventArgs e )
    {
      SendCommandIO( btOutput3 );
    }

    private void btOutput4_Click( object sender, EventArgs e )
    {
      SendCommandIO( btOutput4 );
    }

    private void btAvaliableWifi_Click( object sender, EventArgs e )
    {
      // The dialog starts with the networks from the last status read, and OnUpdateRequest lets it
      // ask for a new scan.
      _frmWifi = new frmAvaliableWifi();
      _frmWifi.UpdateAvaliableNetworks( _equip.StatusWifi.Networks, false );
      _frmWifi.OnUpdateRequest += OnWifiListRequest;

      if( _frmWifi.ShowDialog() == DialogResult.OK )
      {
        string name = _frmWifi.GetSelectedNetworkName();
        // Only OK copies the chosen network name into the SSID field.
        txtSSID.Text = name;
      }
      // The handler is detached before Dispose, so the closed dialog keeps no link to this form's
      // handler.
      _frmWifi.OnUpdateRequest -= OnWifiListRequest;
      _frmWifi.Dispose();
    }

    /// <summary>
    /// Asks the device for a new Wi-Fi scan with command 34 and payload {1}, with the status timer
    /// stopped while the lock is held. No confirmation is awaited.
    /// </summary>
    void OnWifiListRequest()
    {
      StopStatusTimer();
      WaitLockUSB( -1 );
      byte[] arr = new byte[] { 0x01 };
      bool succ = myWinUsbDevice.CommandOutbound( 34, arr );
      ReleaseLockUSB( -1 );
      RestartStatusTimer();

      // If the command fails, the dialog's list is left as it was.
      if( succ )
      {
        // Waits 5 seconds on the calling thread before reading the status again, then gives the
        // dialog the new list with true.
        Thread.Sleep( 5000 );
        LoadTelemetrixStatusInfo();
        _frmWifi.UpdateAvaliableNetworks( _equip.StatusWifi.Networks, true );
      }
    }

    private void btSendCommandUSB_Click( object sender, EventArgs e )
    {
      // The text is read as hexadecimal, so "21" gives command 33. Text that is not hex is
      // reported and nothing is sent.
      byte val;
      try
      {
        val = Convert.ToByte( txtComandoUSB.Text, 16 );
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message );
        return;
      }
      StopStatusTimer();
      WaitLockUSB( -1 );
      // The payload is always {1}, whatever command is typed.
      byte[] arr = new byte[] { 0x01 };
      myWinUsbDevice.CommandOutbound( val, arr );
      ReleaseLockUSB( -1 );
      RestartStatusTimer();
    }

    private void gbModosTelemetrix_Enter( object sender, EventArgs e )
    {

    }

    private void btDeleteSenhas_Click( object sender, EventArgs e )
    {
      DeleteAllAccessRules();
    }

    /// <summary>
    /// Index 0 of the combo means all 16 counters; any other index n means counter n - 1.
    /// </summary>
    private void btSetCountIO_Click( object sender, EventArgs e )
    {
      var sel = cbIOSetCount.SelectedIndex;
      if( sel == -1 )
        return;
      // uint.Parse throws on empty, negative or non-numeric text before anything is sent.
      var val = uint.Parse( txtSetCountIO.Text );

      if( sel == 0 ) //all
      {
        int[] indexes = Enumerable.Range( 0, 16 ).ToArray(); //from 0 - 15
        SetCountIOTelemetrix( val, indexes );
      }
      else
      {
        var index = sel - 1;
        SetCountIOTelemetrix( val, index );
      }
    }

    /// <summary>
    /// Each counter gets its own command 64 under its own lock, so other USB traffic can run
    /// between counters.
    /// </summary>
    void SetCountIOTelemetrix( uint val, params int[] indexes )
    {
      foreach( var index in indexes )
      {
        WaitLockUSB( -1 );
        try
        {
          var val_bytes = BitConverter.GetBytes( val );
          // The payload is the counter index followed by the four bytes of val in BitConverter
          // order; on a little-endian machine, index 2 and val 1000 give {2, 0xE8, 0x03, 0, 0}.
          var command = new byte[ 5 ];
          command[ 0 ] = (byte)index;
          Array.ConstrainedCopy( val_bytes, 0, command, 1, val_bytes.Length );

          // The first failure shows the error and returns, and the finally block still releases
          // the lock. Counters after it are not sent.
          if( !myWinUsbDevice.CommandOutbound( 64, command ) )
          {
            this.SetMessage( "Erro 21802", true );
            return;
          }
        }
        finally
        {
          ReleaseLockUSB( -1 );
        }
      }
    }

    #region Parameters
    private void txtHookTime1_Leave( object sender, System.EventArgs e )
    {
      // Range 0 to 255, reset to 80.
      ParseFieldByte( sender, "80", 255, 0 );
    }

    /// <summary>
    /// Empty, non-integer or out-of-range text is replaced by def; valid text stays as typed. For
    /// example, "300" with max 255 becomes "80", while "007" stays "007".
    /// </summary>
    private static void ParseFieldByte( Object sender, String def = "0", int max = 255, int min = 0 )
    {
      var txt_sender = (TextBox)sender;
      if( string.IsNullOrEmpty( txt_sender.Text ) )
        txt_sender.Text = def;
      else
      {
        int val = 0;
        if( int.TryParse( txt_sender.Text, out val ) )
        {
          if( val > max || val < min )
            txt_sender.Text = def;
        }
        else
          txt_sender.Text = def;
      }
    }

    private void txtHookTime2_Leave( object sender, System.EventArgs e )
    {
      ParseFieldByte( sender, "80", 255, 0 );
    }

    private void txtDiscardDTMF1_Leave( object sender, System.EventArgs e )
    {
      ParseFieldByte( sender, "10", 255, 0 );
    }

    private void txtDiscardDTMF2_Leave( object sender, System.EventArgs e )
    {
      ParseFieldByte( sender, "10", 255, 0 );
    }

    private void txtMaxOcupied_Leave( object sender, System.EventArgs e )
    {
      // Range 70 to 95, reset to 90.
      ParseFieldByte( sender, "90", 95, 70 );
    }

    private void txtMinFree_Leave( object sender, System.EventArgs e )
    {
      // Range 10 to 70, reset to 70.
      ParseFieldByte( sender, "70", 70, 10 );
    }

    private void txtRTC_TRIS_Leave( object sender, System.EventArgs e )
    {
      ParseFieldByte( sender, "0", 255, 0 );
    }

    private void statusStrip1_ItemClicked( object sender, ToolStripItemClickedEventArgs e )
    {

    }

    /// <summary>
    /// Puts back the same defaults that the Leave handlers use for bad input.
    /// </summary>
    private void lblRestoreDefault_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
    {
      txtHookTime1.Text = "80";
      txtHookTime2.Text = "80";
      chIgnoreDTMF1.Checked = true;
      chIgnoreDTMF2.Checked = true;
      txtDiscardDTMF1.Text = "10";
      txtDiscardDTMF2.Text = "10";
      txtMaxOcupied.Text = "90";
      txtMinFree.Text = "70";
      txtRTC_TRIS.Text = "0";
    }

    private void menuStrip2_ItemClicked( object sender, ToolStripItemClickedEventArgs e )
    {

    }
    #endregion

    #region Tags
    private void btWriteTag_Click( object sender, EventArgs e )
    {
      using( var frm = new frmWriteTag( txtApartTag.Text ) )
      {
        frm.SetTagManager( this );
        if( frm.ShowDialog() == DialogResult.OK )
        {
          txtApartTag.Text = frm.GetApartNumber();
        }
      }
    }
    #endregion

    /// <summary>
    /// Flips AdvancedModeEnabled each time the item is clicked.
    /// </summary>
    private void habilitarModoAvancadoToolStripMenuItem_Click( object sender, EventArgs e )
    {
      if( this.AdvancedModeEnabled == false )
        this.AdvancedModeEnabled = true;
      else
        this.AdvancedModeEnabled = false;
    }

    #region General parameters
    private void txtCRQtdPulseRelay2_TextChanged( object sender, EventArgs e )
    {

    }

    /// <summary>
    /// CheckedChanged fires both when the button is checked and when it is cleared, so both cases
    /// set the pulse count to "1" and lock it.
    /// </summary>
    private void rbRelay1Fixo_CheckedChanged( object sender, EventArgs e )
    {
      txtCRQtdPulseRelay1.Text = "1";
      txtCRQtdPulseRelay1.ReadOnly = true;
    }

    private void rbRelay1Pulsado_CheckedChanged( object sender, EventArgs e )
    {
      // Unlocks the pulse count without changing the value it already holds.
      txtCRQtdPulseRelay1.ReadOnly = false;
    }

    private void rbRelay2Fixo_CheckedChanged( object sender, EventArgs e )
    {
      txtCRQtdPulseRelay2.Text = "1";
      txtCRQtdPulseRelay2.ReadOnly = true;
    }

    private void rbRelay2Pulsado_CheckedChanged( object sender, EventArgs e )
    {
      txtCRQtdPulseRelay2.ReadOnly = false;
    }

    //Habilitar a mudança de hora
    private void txtCRNTPTimeZone_KeyPress( object sender, KeyPressEventArgs e )
    {
      // The minus sign is allowed anywhere in the text; CompareValueOnLeave later keeps the value
      // between -12 and 12.
      if( !Char.IsDigit( e.KeyChar ) && !Char.IsControl( e.KeyChar ) && e.KeyChar != '-' )
        e.Handled = true;
    }

    /// <summary>
    /// The table is built again on each call and looked up by the sender's reference; a control not
    /// in the table is left as it is.
    /// </summary>
    private void CompareValueOnLeave( object sender, EventArgs e )
    {
      var parsers = new Dictionary<object, FieldParser>()
        {
          {txtCRDurationPulseRelay1, new NumericParser() {MaxValue = 60000, MinValue = 1, DefaultValue=1000} },
          {txtCRDurationPulseRelay2, new NumericParser() {MaxValue = 60000, MinValue = 1, DefaultValue=1000} },
          {txtCRTempoSensorAberto, new NumericParser() {MaxValue = 254, MinValue = 0, DefaultValue=0} },
          {txtCRQtdPulseRelay1, new NumericParser() {MaxValue = 100, MinValue = 1, DefaultValue=1} },
          {txtCRQtdPulseRelay2, new NumericParser() {MaxValue = 100, MinValue = 1, DefaultValue=1} },
          {txtCRRS485Address, new NumericParser() {MaxValue = 65535, MinValue = 0, DefaultValue=0} },
          {txtCRNTPTimeZone, new NumericParser() {MaxValue = 12, MinValue = -12, DefaultValue=-3} },

          {txtBravoLimiteEntrante, new NumericParser() {MaxValue = 99, MinValue = 0, DefaultValue=0} },
          {txtBravoLimiteSainte, new NumericParser() {MaxValue = 99, MinValue = 0, DefaultValue=0} },
          {txtBravoFXSTransbordoPortaria, new NumericParser() {MaxValue = 60, MinValue = 0, DefaultValue=30} },
          {txtTempoDuracaoAcesso, new NumericParser() {MaxValue = 18000, MinValue = 30, DefaultValue=240} },
          {txtToleranciaAcesso, new NumericParser() {MaxValue = 240, MinValue = 0, DefaultValue=30} },
          {txtDigitosApartamento, new NumericParser() {MaxValue = 8, MinValue = 0, DefaultValue=0} },
          {txtBravoFXOMaxEntrante, new NumericParser() { MaxValue=99, MinValue=0, DefaultValue=0 } },
          {txtBravoFXOMaxSainte, new NumericParser() { MaxValue=99, MinValue=0, DefaultValue=0 } },
          {txtBravoFXOMaxFreqRing, new NumericParser() { MaxValue=100, MinValue=10, DefaultValue=65 } },
          {txtBravoFXOTransbordo, new NumericParser() { MaxValue=60, MinValue=0, DefaultValue=0 } },
          {txtSensibilidadeVAD,new NumericParser() { MaxValue=255, MinValue=0, DefaultValue=128 } },
          {txtLinearMicrofonia,new NumericParser() { MaxValue=255, MinValue=0, DefaultValue=17 } },
          {txtMuteMicrofonia,new NumericParser() { MaxValue=255, MinValue=0, DefaultValue=80 } },
          {txtAcessoAddress485, new NumericParser() {MaxValue = 65535, MinValue = 0, DefaultValue=0} },
          {txtAcessoFuso,new NumericParser() {MaxValue = 12, MinValue = -12, DefaultValue=-3} },
          {txtResetPeriodico,new NumericParser() {MaxValue = 18, MinValue = 0, DefaultValue=0} },
          {txtResetSemSinal,new NumericParser() {MaxValue = 18, MinValue = 0, DefaultValue=0} },
          {txtTransmissionInterval,new NumericParser() {MaxValue = 64800, MinValue = 30, DefaultValue=240} },
          {txtDelaySigame,new NumericParser() {MaxValue = 60, MinValue = 0, DefaultValue=0} },
          {txtVolumeTonsTeclado,new NumericParser() { MaxValue=9, MinValue=0, DefaultValue=5 } },
          {txtDefaultAddressReleExterno,new NumericParser() { MaxValue=128, MinValue=1, DefaultValue=1 } },
          {txtMPTRTreshVAD,new NumericParser() { MaxValue=255, MinValue=1, DefaultValue=128 } },
          {txtMinTempoSegChamada,new NumericParser() { MaxValue=255, MinValue=0, DefaultValue=0 } },
          {txtMinTimeAnswer,new NumericParser() { MaxValue=255, MinValue=0, DefaultValue=0 } },
          {txtSilenceHangupTime,new NumericParser() { MaxValue=255, MinValue=0, DefaultValue=0 } },
          {txtAcessoIPEther,new IPV4Parser() },
          {txtAcessoMaskEther,new IPV4Parser() },
          {txtAcessoGatewayEther,new IPV4Parser() },
          {txtAcessoDNSEther,new IPV4Parser() },
          {txtAddressRS485,new NumericParser() {MaxValue=254, MinValue=1, DefaultValue=1} },
          {txtRS485AddRele1,new NumericParser() { MaxValue=128, MinValue=1, DefaultValue=1 } },
          {txtRS485AddRele2,new NumericParser() { MaxValue=128, MinValue=1, DefaultValue=1 } },
          {txtRS485AddRele3,new NumericParser() { MaxValue=128, MinValue=1, DefaultValue=1 } },
          {txtRS485AddRele4,new NumericParser() { MaxValue=128, MinValue=1, DefaultValue=1 } },
          {txtTempoHotlineMP1TSlim,new NumericParser() { MaxValue=90, MinValue=0, DefaultValue=10 } },
        };

      // On a device that is not Bravo, the apartment digit limit is raised to 64 instead of 8.
      if( !this._equip.IsBravo )
        ( parsers[ txtDigitosApartamento ] as NumericParser ).MaxValue = 64;

      if( parsers.ContainsKey( sender ) )
      {
        var parser = parsers[ sender ];
        var tb = sender as TextBox;
        try
        {
          // The parser's result replaces the text. If Parse throws, the message is shown and the
          // field gets focus with its text selected so it can be fixed.
          tb.Text = parser.Parse( tb.Text, null );
        }
        catch( Exception ex )
        {
          MessageBox.Show( ex.Message );
          tb.Focus();
          tb.SelectAll();
        }
      }
    }
    #endregion

    /// <summary>
    /// Normalises HH:MM text by padding it to 5 characters, reading the hours from characters 0 and
    /// 1 and the minutes from 3 and 4, then rounding the minutes to a quarter hour.
    /// </summary>
    private void ParseTimeMaskedText( Control txt_ctrl )
    {
      var txt = txt_ctrl.Text;
      var txt_pad = txt.PadRight( 5, ' ' );
      // PadLeft makes a single digit two digits, so "7:" gives "07".
      var hh = txt_pad.Substring( 0, 2 ).Trim().PadLeft( 2, '0' );

      //checa hora
      if( hh != "" )
      {
        // Convert.ToInt32 throws when the hour characters are not digits.
        int hh_int = Convert.ToInt32( hh );
        // Hours outside 0 to 23 reset the whole field to "00:00".
        if( hh_int < 0 || hh_int > 23 )
        {
          txt_ctrl.Text = "00:00";
          return;
        }
      }
      else
      {
        txt_ctrl.Text = "00:00";
        return;
      }

      var mm = txt_pad.Substring( 3, 2 ).Trim();

      //checa minuto
      if( mm != "" )
      {
        int mm_int = Convert.ToInt32( mm );
        // Minutes are rounded to the nearest 15: 37 gives 37/15 = 2.47, so 30. 53 gives 3.53, so
        // 60, which moves to the next hour, so "23:53" becomes "00:00".
        if( mm_int < 60 )
        {
          //Redefine para multiplo de 15
          mm_int = (int)( Math.Round( mm_int / 15.0 ) * 15.0 );
          if( mm_int == 60 )
          {
            mm_int = 0;
            hh = ( Convert.ToInt32( hh ) + 1 ).ToString( "00" );
            if( hh == "24" )
              hh = "00";
          }
          txt_ctrl.Text = hh + ":" + mm_int.ToString().PadLeft( 2, '0' );
          return;
        }
        else
        {
          // Minutes of 60 or more become ":00" with the hour kept, so "10:75" becomes "10:00".
          txt_ctrl.Text = hh + ":00";
        }
      }
      else
      {
        // With no minutes, the hour is kept and the minutes become ":00".
        txt_ctrl.Text = hh + ":00";
      }
    }

    /// <summary>
    /// Copies the slider's current value into the text box next to it; the other volume sliders
    /// below do the same for their own pairs.
    /// </summary>
    private void tbBravoFXSVolumeRX_Scroll( object sender, EventArgs e )
    {
      var txt = txtBravoPainelFXSVolumeRX;
      var tb = tbBravoPainelFXSVolumeRX;

      txt.Text = tb.Value.ToString();
    }

    private void tbBravoFXSVolumeTX_Scroll( object sender, EventArgs e )
    {
      var txt = txtBravoPainelFXSVolumeTX;
      var tb = tbBravoPainelFXSVolumeTX;

      txt.Text = tb.Value.ToString();
    }

    private void tbBravoCelFXSVolumeTX_Scroll( object sender, EventArgs e )
    {
      var txt = txtBravoCelFXSVolumeTX;
      var tb = tbBravoCelFXSVolumeTX;

      txt.Text = tb.Value.ToString();
    }

    private void tbBravoCelFXSVolumeRX_Scroll( object sender, EventArgs e )
    {
      var txt = txtBravoCelFXSVolumeRX;
      var tb = tbBravoCelFXSVolumeRX;

      txt.Text = tb.Value.ToString();
    }

    private void btAudioFile_Click( object sender, EventArgs e )
    {
      OpenFileDialog open = new OpenFileDialog();
      // The filter accepts any file; ReadWave decides whether it can be sent.
      open.Filter = @"All files (*.*)|*.*";
      if( open.ShowDialog() == System.Windows.Forms.DialogResult.OK )
      {
        this.txtAudioFileName.Text = open.FileName;
      }
      open.Dispose();
    }

    private void btSendAudio_Click( object sender, EventArgs e )
    {
      if( !string.IsNullOrEmpty( txtAudioFileName.Text ) )
      {
        this.cancelSendAudio = false;
        var arq_path = txtAudioFileName.Text;
        // The file is read here on the UI thread before the worker thread starts, and an empty
        // path, or a file that gives nothing to send (ReadWave tells why), does nothing.
        var bytes = ReadWave( arq_path );
        if( bytes.Length == 0 )
          return;

        StopStatusTimer();
        lblStatusUSBAudio.Text = "Enviando";
        // The thread restarts the status timer once the send ends, whether it succeeds or not.
        StartThread( () =>
        {
          bool sent = SendAudio( bytes );
          RestartStatusTimer();
          return sent;
        }, ThreadPriority.Normal );
      }
    }

    /// <summary>
    /// Sends data in MaxUsbLength chunks. The last chunk is padded with zeros to the full length:
    /// if MaxUsbLength were 64, 150 bytes would go out as 64, 64, then 22 bytes followed by 42
    /// zeros.
    /// </summary>
    bool SendAudio( byte[] data )
    {
      try
      {
        var data_rem = data.ToList();
        // The loop also stops when the cancel flag is set or the device is gone.
        while( !cancelSendAudio && myDeviceDetected && data_rem.Count > 0 )
        {
          var buff_data = new byte[ MaxUsbLength ];
          if( data_rem.Count >= MaxUsbLength )
          {
            buff_data = data_rem.Take( MaxUsbLength ).ToArray();
            data_rem.RemoveRange( 0, MaxUsbLength );
          }
          else
          {
            Array.ConstrainedCopy( data_rem.ToArray(), 0, buff_data, 0, data_rem.Count() );
            data_rem.RemoveRange( 0, data_rem.Count() );
          }
          // A chunk that fails stops the send and reports the error on the label.
          if( !SendAudioUSB( buff_data ) )
          {
            TSSetControlText( lblStatusUSBAudio, "Erro ao enviar os dados!" );
            return false;
          }
        }
        // Stopped with data left: by Parar, whose "Cancelado" stays, or as the device is gone.
        if( data_rem.Count > 0 )
        {
          if( !cancelSendAudio )
            TSSetControlText( lblStatusUSBAudio, "Erro ao enviar os dados!" );
          return false;
        }
        TSSetControlText( lblStatusUSBAudio, "Finalizado com sucesso!" );
        return true;
      }
      catch( Exception ex )
      {
        // Any exception is shown to the user and gives false.
        MessageBox.Show( ex.Message );
        return false;
      }
    }

    /// <summary>
    /// The flag is checked by SendAudio between chunks, so the chunk being sent finishes first.
    /// </summary>
    private void btStopSendAudio_Click( object sender, EventArgs e )
    {
      cancelSendAudio = true;
      lblStatusUSBAudio.Text = "Cancelado";
    }

    /// <summary>
    /// Shows or hides every speech option. Every option except the period and Wiegand ones is also
    /// checked or cleared with state.
    /// </summary>
    void EnableCheckVocalizacao( bool state = true )
    {
      var checks = new List<CheckBox>() { chVocAcessoInvalido, chVocAcessoRestrito, chVocAcionamento, chVocChamada, chVocNumeroInvalido, chVocPortaAberta, chVocTransbordo, chVocPortaria, chVocWiegand,chVocEnablePeriod, chVocProgramacao };
      foreach( var chk in checks )
      {
        TSSetControlVisible( chk, state );
        if( chk != chVocEnablePeriod && chk != chVocWiegand )
          TSSetCheckedCheckBox( chk, state );
      }
    }

    private void chEnableVocalizacao_CheckedChanged( object sender, EventArgs e )
    {
      EnableCheckVocalizacao( chEnableVocalizacao.Checked );
      // The period option is cleared as well, since EnableCheckVocalizacao changes only its
      // visibility.
      if( !chEnableVocalizacao.Checked ) //acabou de desmarcar, desabilitar o periodo...
        chVocEnablePeriod.Checked = false;
    }

    private void tbBravoFXOVolumeRx_Scroll( object sender, EventArgs e )
    {
      var txt = txtBravoFXOVolumeRx;
      var tb = tbBravoFXOVolumeRx;

      txt.Text = tb.Value.ToString();
    }

    private void tbBravoFXOVolumeTx_Scroll( object sender, EventArgs e )
    {
      var txt = txtBravoFXOVolumeTx;
      var tb = tbBravoFXOVolumeTx;

      txt.Text = tb.Value.ToString();
    }

    private void lblResetTelemetrix_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
    {
      if( MessageBox.Show( LanguageMngr.GetStringCI( "O processo removerá todas as configurações feitas e as definirá para os valores padrão. Deseja continuar?" ),
                                          LanguageMngr.GetStringCI( "Aviso" ), MessageBoxButtons.YesNo ) == DialogResult.Yes )
      {
        // Runs the same reset as the defaults button, with the link label as sender and no event
        // data.
        btDefault_Click( lblResetTelemetrix, null );
      }
    }

    /// <summary>
    /// The VAD sensitivity label and field show only while VAD is enabled.
    /// </summary>
    private void chEnableVad_CheckedChanged( object sender, EventArgs e )
    {
      lblVADSen.Visible = chEnableVad.Checked;
      txtSensibilidadeVAD.Visible = chEnableVad.Checked;
    }
  }
}
