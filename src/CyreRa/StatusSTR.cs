/*
 * Decodes a device status reply into public fields. Desserialize first searches from the end for a
 * two-byte marker that selects the layout, then reads fields in order from offset 0 with a running
 * position. The marker's offset also decides which optional flags at fixed offsets 19–21 are read.
 * Fields that the chosen layout does not read keep their previous values.
 */
using System;
using System.Text;

namespace CyreRa
{
class StatusSTR
{
  public int Modo;
  public int Tipo;
  public int Versao;
  public int Revisao;
  public int Sinal;
  public ushort Erro;
  public int Hora;
  public int Minuto;
  public int Segundo;
  public int Dia;
  public int Mes;
  public int Ano;
  public int Index_mensagem;
  public int Tipo_conexao;
  public int Sim_card;
  public int Modelo_modulo;
  public int Max_agenda;
  public int EndOfStruct;
  public bool RS485_Enabled = false;
  public bool Wiegand_Enabled = false;
  public bool HasVoLTE = false;
  public uint[] InputStatus;
  public uint[] OutputStatus;
  public bool CloudConnect;
  public string IMEI = "";

  enum StatusPacketVersion { NotFound, V1, V2, Telemetrix_V1 }
  public void Desserialize(byte[] array)
  {
      StatusPacketVersion version = StatusPacketVersion.NotFound;
      int index = 0;
      // Scans backward starting at the second-to-last byte, so the last marker in the array wins
      // and index holds its first byte. With no marker, or a null or one-byte array, index ends at
      // 0.
      if (array != null)
          for (int i = array.Length - 2; i >= 0; i--)
          {
              index = i;
              if (array[i] == 0xAA && array[i + 1] == 0x55)
              {
                  version = StatusPacketVersion.V1;
                  break;
              }
              if (array[i] == 0xBB && array[i + 1] == 0x66)
              {
                  version = StatusPacketVersion.V2;
                  break;
              }
              if (array[i] == 0xDE && array[i + 1] == 0xCA)
              {
                  version = StatusPacketVersion.Telemetrix_V1;
                  break;
              }
          }
      // Reads 99 bytes: the error low byte first, no date, an IMEI of 15 bytes plus one skipped
      // byte, sixteen 4-byte inputs in host byte order, and four 1-byte outputs.
      if (version == StatusPacketVersion.Telemetrix_V1)
      {
          int pos = 0;
          this.Modo = array[pos++];
          this.Tipo = array[pos++];
          this.Versao = array[pos++];
          this.Revisao = array[pos++];
          this.Sinal = array[pos++];
          this.Erro = array[pos++];
          this.Erro |= (ushort)(array[pos++] << 8);
          this.Hora = array[pos++];
          this.Minuto = array[pos++];
          this.Segundo = array[pos++];
          this.Index_mensagem = array[pos++];
          this.Tipo_conexao = array[pos++];
          this.Sim_card = array[pos++];
          this.Modelo_modulo = array[pos++];
          this.RS485_Enabled = array[pos++] == 0;
          byte[] imeiBytes = new byte[15];
          Array.ConstrainedCopy(array, pos, imeiBytes, 0, 15);
          IMEI = Encoding.UTF8.GetString(imeiBytes);
          pos += 16;
          InputStatus = new uint[16];
          for (int i = 0; i < 16; i++)
          {
              this.InputStatus[i] = BitConverter.ToUInt32(array, pos);
              pos += 4;
          }
          OutputStatus = new uint[4];
          for (int i = 0; i < 4; i++)
          {
              this.OutputStatus[i] = array[pos++];
          }

      }
      else
      if ((index > 18) || (version == StatusPacketVersion.NotFound && array != null && array.Length >= 22))
      {
          int pos = 0;
          this.Modo = array[pos++];
          this.Tipo = array[pos++];
          this.Versao = array[pos++];
          this.Revisao = array[pos++];
          this.Sinal = array[pos++];
          this.Erro = array[pos++];
          // The error is two bytes, and the order depends on version: bytes 0x12, 0x34 give 0x3412
          // for V2 (low byte first) and 0x1234 for V1 (high byte first). Without a marker, only
          // the single byte is read.
          if (version == StatusPacketVersion.V2)
          {
              ushort error = this.Erro;
              var highByte = array[pos++];
              error &= 0xFF;
              int res = (((highByte & 0xFF) << 8) | error);
              this.Erro = ((ushort)res);

          }
          else if (version == StatusPacketVersion.V1)
          {
              this.Erro <<= 8;
              this.Erro |= array[pos++];
              // V1 has one unused byte after the error.
              pos++;

          }
          this.Hora = array[pos++];
          this.Minuto = array[pos++];
          this.Segundo = array[pos++];
          this.Dia = array[pos++];
          this.Mes = array[pos++];
          this.Ano = array[pos++];
          if (version == StatusPacketVersion.V2)
          {
              this.Index_mensagem = array[pos++];
              this.Tipo_conexao = array[pos++];
              this.Sim_card = array[pos++];
              this.Modelo_modulo = array[pos++];
              this.Max_agenda = array[pos++];
              this.Max_agenda = this.Max_agenda << 8;
              this.Max_agenda |= array[pos++];

          }
          else
          {
              // Max_agenda is big-endian: bytes 0x03, 0xE8 give 1000.
              this.Max_agenda = array[pos++];
              this.Max_agenda = this.Max_agenda << 8;
              this.Max_agenda |= array[pos++];
              this.Index_mensagem = array[pos++];
              if (version == StatusPacketVersion.V1)
              {
                  this.Tipo_conexao = array[pos++];
                  this.Sim_card = array[pos++];
                  this.Modelo_modulo = array[pos++];
              }
          }
          // These flags read fixed offsets regardless of the layout. A marker at 21 sets the
          // RS485/Wiegand and VoLTE flags but not CloudConnect; without a marker, index is 0 and
          // none apply.
          if (index >= 20)
          {
              var accessInput = array[19];
              // 0 selects RS485 and 2 selects Wiegand; any other value clears both.
              this.RS485_Enabled = accessInput == 0;
              this.Wiegand_Enabled = accessInput == 2;
          }
          if (index >= 21)
          {
              var volteFlag = array[20];
              this.HasVoLTE = volteFlag == 1;
          }

          if (index >= 22)
          {
              var cloudFlag = array[21];
              this.CloudConnect = cloudFlag == 1;
          }
      }
  }
 }    
}
