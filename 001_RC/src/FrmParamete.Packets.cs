using System;
using System.Windows.Forms;

namespace RC
{
	public partial class FrmParamete : Form
	{
		/// <summary>
		/// Builds the five 64-byte parameter packets from the form fields. It returns false when a
		/// check fails or when any field fails to parse; parse errors are caught and show no
		/// message.
		/// </summary>
		private bool parSet()
		{
			try
			{
				byte[] array = new byte[64];
				byte[] array2 = new byte[64];
				byte[] array3 = new byte[64];
				byte[] array4 = new byte[64];
				byte[] array5 = new byte[64];
				short num = 0;
				// State byte 0 layout: bits 0-2 start mode, bits 3-5 stop setting, bit 6
				// continuous work, bit 7 pause allowed. Each mask clears only its own field before
				// OR-ing in the combo index, so the other bits of stateArray keep their earlier
				// values.
				stateArray[0] = (byte)((stateArray[0] & 0xF8) | (byte)cbo_StartMode.SelectedIndex);
				stateArray[0] = (byte)((stateArray[0] & 0xC7) | ((byte)cbo_StopSet.SelectedIndex << 3));
				stateArray[0] = (byte)((stateArray[0] & 0xBF) | ((byte)cbo_ContionousWork.SelectedIndex << 6));
				stateArray[0] = (byte)((stateArray[0] & 0x7F) | ((byte)cbo_PauseAllow.SelectedIndex << 7));
				// State byte 1: bit 0 password, bit 1 probe mode, bit 3 set for any unit other
				// than °C, and bits 4-5 set to 2 when any alarm is on.
				stateArray[1] = (byte)((stateArray[1] & 0xFE) | (byte)cbo_Password.SelectedIndex);
				stateArray[1] = (byte)((stateArray[1] & 0xFD) | ((byte)cbo_ProbeMode.SelectedIndex << 1));
				if (tempType == "\u00b0C")
				{
					stateArray[1] = (byte)((stateArray[1] & 0xF7) | 0);
				}
				else
				{
					stateArray[1] = (byte)((stateArray[1] & 0xF7) | 8);
				}
				if (rb_NoAlarm.Checked)
				{
					stateArray[1] = (byte)((stateArray[1] & 0xCF) | 0);
				}
				else
				{
					stateArray[1] = (byte)((stateArray[1] & 0xCF) | 0x20);
				}
				// State byte 2: with alarms off it is cleared entirely. In multiple mode, bits 0-4
				// hold the alarm type of Up4, Up3, Up2, Down2 and Down3 in that order. Any other
				// mode leaves it untouched.
				if (rb_NoAlarm.Checked)
				{
					stateArray[2] = 0;
				}
				else if (rb_MultipleAlarm.Checked)
				{
					stateArray[2] = (byte)((stateArray[2] & 0xFE) | (byte)cbo_AlarmTypeUp4.SelectedIndex);
					stateArray[2] = (byte)((stateArray[2] & 0xFD) | ((byte)cbo_AlarmTypeUp3.SelectedIndex << 1));
					stateArray[2] = (byte)((stateArray[2] & 0xFB) | ((byte)cbo_AlarmTypeUp2.SelectedIndex << 2));
					stateArray[2] = (byte)((stateArray[2] & 0xF7) | ((byte)cbo_AlarmTypeDown2.SelectedIndex << 3));
					stateArray[2] = (byte)((stateArray[2] & 0xEF) | ((byte)cbo_AlarmTypeDown3.SelectedIndex << 4));
				}
				DateTime now = DateTime.Now;
				DateTime d = now.ToUniversalTime();
				DateTime d2;
				// Time zone index 0..12 means UTC+0..+12, and 13..23 wraps to a negative offset.
				// For example, index 20 gives 20 - 24 = UTC-4. The same mapping is repeated in the
				// start-time check and in timeCommandByte, so change all three together.
				if (cbo_TimeZone.SelectedIndex < 13)
				{
					d2 = d.AddHours(cbo_TimeZone.SelectedIndex);
				}
				else
				{
					d2 = d.AddHours(cbo_TimeZone.SelectedIndex - 24);
				}
				// The low 5 bits of state byte 4 hold the raw zone index (0..23), not the signed
				// offset.
				stateArray[4] = (byte)((stateArray[4] & 0xE0) | (byte)cbo_TimeZone.SelectedIndex);
				stateArray[5] = (byte)((stateArray[5] & 0x3F) | 0x40);
				stateArray[6] = (byte)((stateArray[6] & 0xF7) | 8);
				int num2 = 0;
				// Display time is stored in the high nibble of state byte 6: index 2 maps to 15,
				// index 1 to 1, and anything else to 0.
				num2 = ((cbo_DisplayTime.SelectedIndex == 2) ? 15 : ((cbo_DisplayTime.SelectedIndex == 1) ? 1 : 0));
				stateArray[6] = (byte)((stateArray[6] & 0x0F) | (num2 << 4));
				array[0] = 51;
				array[1] = 204;
				array[2] = 0;
				array[3] = 60;
				array[4] = 4;
				array[5] = 0;
				array[6] = 0;
				array[7] = 0;
				array[8] = 0;
				array[9] = 0;
				array[10] = 48;
				array[11] = 0;
				array[12] = 0;
				// The serial must be exactly 12 characters after trimming, one per byte at 13..24.
				// This return gives no message, unlike the password check.
				if (txt_Serial.Text.Trim().Length != 12)
				{
					return false;
				}
				array[13] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(0, 1));
				array[14] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(1, 1));
				array[15] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(2, 1));
				array[16] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(3, 1));
				array[17] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(4, 1));
				array[18] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(5, 1));
				array[19] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(6, 1));
				array[20] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(7, 1));
				array[21] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(8, 1));
				array[22] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(9, 1));
				array[23] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(10, 1));
				array[24] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(11, 1));
				array[25] = 0;
				array[26] = 0;
				// The trip ID fills positions 27..36, ten slots. Unused slots are cleared from 36
				// downward, so an ID of 7 characters zeroes 34..36.
				string text = txt_trvalIDV.Text.Trim();
				for (int i = 0; i < txt_trvalIDV.Text.Trim().Length; i++)
				{
					array[27 + i] = (byte)Communal.ChrToAscII(text.Substring(i, 1));
				}
				for (int j = 0; j < 10 - txt_trvalIDV.Text.Trim().Length; j++)
				{
					array[36 - j] = 0;
				}
				array[37] = 0;
				array[38] = 0;
				array[39] = 0;
				array[40] = (byte)cbo_Language.SelectedIndex;
				array[41] = 0;
				array[42] = 0;
				array[43] = stateArray[0];
				array[44] = stateArray[1];
				array[45] = stateArray[2];
				array[46] = stateArray[3];
				array[47] = stateArray[4];
				array[48] = stateArray[5];
				array[49] = stateArray[6];
				array[50] = stateArray[7];
				array[51] = (byte)(d2.Year % 100);
				array[52] = (byte)d2.Month;
				array[53] = (byte)d2.DayOfWeek;
				array[54] = (byte)d2.Day;
				array[55] = (byte)d2.Hour;
				array[56] = (byte)d2.Minute;
				array[57] = (byte)d2.Second;
				array[58] = 0;
				// The checksum is the low byte of the sum of bytes 0..58. The short may wrap, but
				// that never changes its low byte.
				for (int k = 0; k < 59; k++)
				{
					num = (short)(num + array[k]);
				}
				array[59] = (byte)num;
				array[60] = 0;
				array[61] = 0;
				array[62] = 0;
				array[63] = 0;
				// The five packets go into ParList at indexes 0..4 in a fixed order; a later
				// validation failure returns false after earlier packets were already inserted.
				ParList.Insert(0, array);
				array2[0] = 51;
				array2[1] = 204;
				array2[2] = 0;
				array2[3] = 60;
				array2[4] = 4;
				array2[5] = 0;
				array2[6] = 0;
				array2[7] = 0;
				array2[8] = 48;
				array2[9] = 0;
				array2[10] = 48;
				// Only start mode 2 sends a real start time. Other modes send fixed placeholder
				// date bytes.
				if (cbo_StartMode.SelectedIndex == 2)
				{
					DateTime dateTime = new DateTime(Convert.ToInt16(cbo_StartTimeY.Text), Convert.ToInt16(cbo_StartTimeM.Text), Convert.ToInt16(cbo_StartTimeD.Text), Convert.ToInt16(cbo_StartTimeH.Text), Convert.ToInt16(cbo_StartTimeMin.Text), Convert.ToInt16(cbo_StartTimeS.Text));
					DateTime d3;
					if (cbo_TimeZone.SelectedIndex < 13)
					{
						DateTime now2 = DateTime.Now;
						DateTime d4 = now2.ToUniversalTime();
						d3 = d4.AddHours(cbo_TimeZone.SelectedIndex);
					}
					else
					{
						DateTime now3 = DateTime.Now;
						DateTime d5 = now3.ToUniversalTime();
						d3 = d5.AddHours(cbo_TimeZone.SelectedIndex - 24);
					}
					// The start time is read in the zone picked in cbo_TimeZone, so it is compared
					// with the current UTC time shifted by that same offset. It must be more than
					// 60 seconds ahead; otherwise the user is told and no packets are built past
					// this point.
					TimeSpan timeSpan = dateTime - d3;
					if (timeSpan.TotalSeconds <= 60.0)
					{
						MessageBox.Show(Language.LNG_Timelater);
						return false;
					}
					array2[11] = (byte)(dateTime.Year % 100);
					array2[12] = (byte)dateTime.Month;
					array2[13] = (byte)dateTime.DayOfWeek;
					array2[14] = (byte)dateTime.Day;
					array2[15] = (byte)dateTime.Hour;
					array2[16] = (byte)dateTime.Minute;
					array2[17] = (byte)dateTime.Second;
				}
				else
				{
					array2[11] = 12;
					array2[12] = 1;
					array2[13] = 1;
					array2[14] = 1;
					array2[15] = 1;
					array2[16] = 1;
					array2[17] = 1;
					array2[18] = 0;
				}
				array2[19] = 12;
				array2[20] = 1;
				array2[21] = 1;
				array2[22] = 1;
				array2[23] = 1;
				array2[24] = 1;
				array2[25] = 1;
				array2[26] = 0;
				// Start delay is counted in 10-second units: one hour is 360 units and one minute
				// is 6. For example, 2 h 5 min gives 750 = 0x02EE, sent high byte first.
				int num3 = Convert.ToInt16(cbo_StartDelayH.Text) * 360 + Convert.ToInt16(cbo_StartDelayM.Text) * 6;
				array2[27] = (byte)((uint)((short)num3 >> 8) & 0xFFu);
				array2[28] = (byte)((short)num3 & 0xFF);
				array2[29] = 0;
				array2[30] = 0;
				array2[31] = 0;
				array2[32] = 0;
				array2[33] = 0;
				array2[34] = 0;
				array2[35] = 0;
				array2[36] = 0;
				array2[37] = 0;
				array2[38] = 0;
				// Logging interval in 10-second units, with any remainder below 10 s dropped. For
				// example, 1 h 30 min 5 s = 5405 s gives 540.
				int num4 = (Convert.ToInt16(cbo_IntervalH.Text) * 3600 + Convert.ToInt16(cbo_IntervalMin.Text) * 60 + Convert.ToInt16(cbo_IntervalS.Text)) / 10;
				array2[39] = (byte)((uint)((short)num4 >> 8) & 0xFFu);
				array2[40] = (byte)((short)num4 & 0xFF);
				array2[41] = (byte)((uint)((short)TemValue(Num_RegulateT.Text)) >> 8);
				array2[42] = (byte)((uint)((short)TemValue(Num_RegulateT.Text)) & 0xFFu);
				if (rb_NoAlarm.Checked)
				{
					// With alarms off, every upper and lower slot gets the encoding of 300 (3000 =
					// 0x0BB8).
					array2[43] = (byte)((uint)((short)TemValue("300")) >> 8);
					array2[44] = (byte)((uint)((short)TemValue("300")) & 0xFFu);
					array2[45] = (byte)((uint)((short)TemValue("300")) >> 8);
					array2[46] = (byte)((uint)((short)TemValue("300")) & 0xFFu);
					array2[47] = (byte)((uint)((short)TemValue("300")) >> 8);
					array2[48] = (byte)((uint)((short)TemValue("300")) & 0xFFu);
					array2[49] = (byte)((uint)((short)TemValue("300")) >> 8);
					array2[50] = (byte)((uint)((short)TemValue("300")) & 0xFFu);
					array2[51] = (byte)((uint)((short)TemValue("300")) >> 8);
					array2[52] = (byte)((uint)((short)TemValue("300")) & 0xFFu);
					array2[53] = (byte)((uint)((short)TemValue("300")) >> 8);
					array2[54] = (byte)((uint)((short)TemValue("300")) & 0xFFu);
				}
				else if (rb_MultipleAlarm.Checked)
				{
					if (!alarmTLegitimacyMultiple(txt_AlarmUp4, txt_AlarmUp3, txt_AlarmUp2, txt_AlarmDown2, txt_AlarmDown3, chk_H4.Checked, chk_H3.Checked, chk_L3.Checked))
					{
						return false;
					}
					if (chk_H4.Checked)
					{
						array2[43] = (byte)((uint)((short)TemValue(txt_AlarmUp4.Text)) >> 8);
						array2[44] = (byte)((uint)((short)TemValue(txt_AlarmUp4.Text)) & 0xFFu);
					}
					else
					{
						array2[43] = (byte)((uint)((short)TemValue("300")) >> 8);
						array2[44] = (byte)((uint)((short)TemValue("300")) & 0xFFu);
					}
					if (chk_H3.Checked)
					{
						array2[45] = (byte)((uint)((short)TemValue(txt_AlarmUp3.Text)) >> 8);
						array2[46] = (byte)((uint)((short)TemValue(txt_AlarmUp3.Text)) & 0xFFu);
					}
					else
					{
						array2[45] = (byte)((uint)((short)TemValue("300")) >> 8);
						array2[46] = (byte)((uint)((short)TemValue("300")) & 0xFFu);
					}
					array2[47] = (byte)((uint)((short)TemValue(txt_AlarmUp2.Text)) >> 8);
					array2[48] = (byte)((uint)((short)TemValue(txt_AlarmUp2.Text)) & 0xFFu);
					array2[49] = (byte)((uint)((short)TemValue(txt_AlarmDown2.Text)) >> 8);
					array2[50] = (byte)((uint)((short)TemValue(txt_AlarmDown2.Text)) & 0xFFu);
					if (chk_L3.Checked)
					{
						array2[51] = (byte)((uint)((short)TemValue(txt_AlarmDown3.Text)) >> 8);
						array2[52] = (byte)((uint)((short)TemValue(txt_AlarmDown3.Text)) & 0xFFu);
					}
					else
					{
						// A disabled second lower limit is sent as -300 (3000 + 32768 = 0x8BB8).
						// The sixth slot is always -300 in the multiple-alarm mode.
						array2[51] = (byte)((uint)((short)TemValue("-300")) >> 8);
						array2[52] = (byte)((uint)((short)TemValue("-300")) & 0xFFu);
					}
					array2[53] = (byte)((uint)((short)TemValue("-300")) >> 8);
					array2[54] = (byte)((uint)((short)TemValue("-300")) & 0xFFu);
				}
				array2[55] = 0;
				array2[56] = 0;
				array2[57] = 0;
				array2[58] = 0;
				num = 0;
				for (int l = 0; l < 59; l++)
				{
					num = (short)(num + array2[l]);
				}
				array2[59] = (byte)num;
				array2[60] = 0;
				array2[61] = 0;
				array2[62] = 0;
				array2[63] = 0;
				ParList.Insert(1, array2);
				array3[0] = 51;
				array3[1] = 204;
				array3[2] = 0;
				array3[3] = 59;
				array3[4] = 4;
				array3[5] = 0;
				array3[6] = 0;
				array3[7] = 0;
				array3[8] = 96;
				array3[9] = 0;
				array3[10] = 48;
				if (rb_NoAlarm.Checked)
				{
					for (int m = 11; m < 27; m++)
					{
						array3[m] = 0;
					}
				}
				else if (rb_MultipleAlarm.Checked)
				{
					// Each alarm delay is in 10-second units, high byte first. If Convert.ToByte
					// gets a value above 255, it throws, and the catch then makes the whole call
					// return false.
					int num5 = (Convert.ToInt16(cbo_AlarmDelayUpH4.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayUpM4.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayUpS4.Text.Trim())) / 10;
					array3[11] = Convert.ToByte(num5 >> 8);
					array3[12] = Convert.ToByte(num5 & 0xFF);
					num5 = (Convert.ToInt16(cbo_AlarmDelayUpH3.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayUpM3.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayUpS3.Text.Trim())) / 10;
					array3[13] = Convert.ToByte(num5 >> 8);
					array3[14] = Convert.ToByte(num5 & 0xFF);
					num5 = (Convert.ToInt16(cbo_AlarmDelayUpH2.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayUpM2.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayUpS2.Text.Trim())) / 10;
					array3[15] = Convert.ToByte(num5 >> 8);
					array3[16] = Convert.ToByte(num5 & 0xFF);
					num5 = (Convert.ToInt16(cbo_AlarmDelayDownH2.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayDownM2.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayDownS2.Text.Trim())) / 10;
					array3[17] = Convert.ToByte(num5 >> 8);
					array3[18] = Convert.ToByte(num5 & 0xFF);
					num5 = (Convert.ToInt16(cbo_AlarmDelayDownH3.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayDownM3.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayDownS3.Text.Trim())) / 10;
					array3[19] = Convert.ToByte(num5 >> 8);
					array3[20] = Convert.ToByte(num5 & 0xFF);
					array3[21] = 0;
					array3[22] = 0;
					array3[23] = 0;
					array3[24] = 0;
					array3[25] = 0;
					array3[26] = 0;
				}
				for (int n = 27; n < 43; n++)
				{
					array3[n] = 0;
				}
				// Password index 0 means no password, so six zero bytes are sent. Otherwise
				// exactly six characters are required.
				if (cbo_Password.SelectedIndex == 0)
				{
					array3[43] = 0;
					array3[44] = 0;
					array3[45] = 0;
					array3[46] = 0;
					array3[47] = 0;
					array3[48] = 0;
				}
				else
				{
					if (txt_Password.Text.Trim().Length != 6)
					{
						MessageBox.Show(Language.LNG_Passwordlength);
						txt_Password.Focus();
						return false;
					}
					array3[43] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(0, 1));
					array3[44] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(1, 1));
					array3[45] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(2, 1));
					array3[46] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(3, 1));
					array3[47] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(4, 1));
					array3[48] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(5, 1));
				}
				array3[49] = 0;
				array3[50] = 0;
				for (int num6 = 51; num6 < 58; num6++)
				{
					array3[num6] = 0;
				}
				num = 0;
				// This packet carries its checksum at byte 58, covering bytes 0..57, one position
				// earlier than the other packets.
				for (int num7 = 0; num7 < 58; num7++)
				{
					num = (short)(num + array3[num7]);
				}
				array3[58] = (byte)num;
				array3[59] = 0;
				array3[60] = 0;
				array3[61] = 0;
				array3[62] = 0;
				array3[63] = 0;
				ParList.Insert(2, array3);
				array4[0] = 51;
				array4[1] = 204;
				array4[2] = 0;
				array4[3] = 64;
				array4[4] = 4;
				array4[5] = 0;
				array4[6] = 0;
				array4[7] = 0;
				array4[8] = 152;
				array4[9] = 0;
				array4[10] = 52;
				// The description is padded with NULs to 100 characters, so the byte array has at
				// least 100 entries when each character encodes to one byte. Bytes 0..51 go into
				// this packet and bytes 52..99 into the next.
				string text2 = txt_lb_travelDSCV.Text.Trim();
				if (txt_lb_travelDSCV.Text.Trim().Length < 100)
				{
					for (int num8 = 0; num8 < 100 - txt_lb_travelDSCV.Text.Trim().Length; num8++)
					{
						text2 += '\0';
					}
				}
				byte[] bytes = new byte[100];
				bytes = System.Text.Encoding.GetEncoding(0).GetBytes(text2);
				for (int num9 = 11; num9 < 63; num9++)
				{
					array4[num9] = bytes[num9 - 11];
				}
				num = 0;
				// This packet uses all 64 bytes: its checksum at 63 covers bytes 0..62.
				for (int num10 = 0; num10 < 63; num10++)
				{
					num = (short)(num + array4[num10]);
				}
				array4[63] = (byte)num;
				ParList.Insert(3, array4);
				array5[0] = 51;
				array5[1] = 204;
				array5[2] = 0;
				array5[3] = 60;
				array5[4] = 4;
				array5[5] = 0;
				array5[6] = 0;
				array5[7] = 0;
				array5[8] = 204;
				array5[9] = 0;
				array5[10] = 48;
				for (int num11 = 11; num11 < 59; num11++)
				{
					// Continues the description: positions 11..58 take description bytes 52..99.
					array5[num11] = bytes[num11 + 41];
				}
				num = 0;
				for (int num12 = 0; num12 < 59; num12++)
				{
					num = (short)(num + array5[num12]);
				}
				array5[59] = (byte)num;
				array5[60] = 0;
				array5[61] = 0;
				array5[62] = 0;
				array5[63] = 0;
				ParList.Insert(4, array5);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Builds the 64-byte clock-set packet from the current time in the chosen zone. Bytes
		/// 11..17 hold year % 100, month, day of week (Sunday = 0), day, hour, minute and second,
		/// and byte 18 is the checksum of bytes 0..17. If anything throws, the array is returned as
		/// filled so far.
		/// </summary>
		private byte[] timeCommandByte()
		{
			byte[] array = new byte[64];
			try
			{
				short num = 0;
				array[0] = 51;
				array[1] = 204;
				array[2] = 0;
				array[3] = 19;
				array[4] = 4;
				array[5] = 0;
				array[6] = 0;
				array[7] = 0;
				array[8] = 40;
				array[9] = 0;
				array[10] = 7;
				DateTime dateTime = DateTime.Now.ToUniversalTime();
				DateTime d;
				if (cbo_TimeZone.SelectedIndex < 13)
				{
					d = dateTime.AddHours(cbo_TimeZone.SelectedIndex);
				}
				else
				{
					d = dateTime.AddHours(cbo_TimeZone.SelectedIndex - 24);
				}
				array[11] = (byte)(d.Year % 100);
				array[12] = (byte)d.Month;
				array[13] = (byte)d.DayOfWeek;
				array[14] = (byte)d.Day;
				array[15] = (byte)d.Hour;
				array[16] = (byte)d.Minute;
				array[17] = (byte)d.Second;
				num = 0;
				for (int i = 0; i < 18; i++)
				{
					num = (short)(num + array[i]);
				}
				array[18] = (byte)num;
				for (int j = 19; j < 64; j++)
				{
					array[j] = 0;
				}
				return array;
			}
			catch (Exception)
			{
				return array;
			}
		}

		/// <summary>
		/// Converts a temperature to the device's 16-bit sign-magnitude form in tenths of a degree.
		/// For example, 25.3 gives 253, and -5.5 gives 55 + 32768 = 32823 (0x8037). Callers split
		/// the result into a high byte then a low byte. Input that is not a number throws.
		/// </summary>
		private float TemValue(string inputValue)
		{
			float num = 0f;
			num = Convert.ToSingle(inputValue.Trim());
			float num2 = 0f;
			bool flag = num >= 0f;
			if (flag)
			{
				num2 = num * 10f;
				return num2;
			}
			num2 = Math.Abs(num * 10f);
			num2 += 32768f;
			return num2;
		}

		/// <summary>
		/// Checks a single upper/lower pair. Each enabled limit must be filled in and within
		/// maxTemp or minTemp, and when both are enabled, the upper limit must exceed the lower by
		/// at least 1 degree. Text that is not a number makes it return false without a message.
		/// </summary>
		private bool alarmTLegitimacySingle(TextBox AlarmUp, TextBox AlarmDown, bool UpEnable, bool DownEnable)
		{
			try
			{
				if (UpEnable)
				{
					if (AlarmUp.Text == string.Empty)
					{
						MessageBox.Show(Language.LNG_AlarmUpperLimit);
						AlarmUp.Focus();
						return false;
					}
					bool flag = Convert.ToSingle(AlarmUp.Text) > maxTemp;
					if (flag)
					{
						MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp + tempType);
						AlarmUp.Select();
						AlarmUp.SelectAll();
						return false;
					}
				}
				if (DownEnable)
				{
					if (AlarmDown.Text == string.Empty)
					{
						MessageBox.Show(Language.LNG_AlarmLowerLimit);
						AlarmDown.Focus();
						return false;
					}
					bool flag = Convert.ToSingle(AlarmDown.Text) < minTemp;
					if (flag)
					{
						MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + minTemp + tempType);
						AlarmDown.Select();
						AlarmDown.SelectAll();
						return false;
					}
				}
				if (UpEnable && DownEnable)
				{
					if (Convert.ToSingle(AlarmUp.Text) - Convert.ToSingle(AlarmDown.Text) <= 0f)
					{
						MessageBox.Show(Language.LNG_LimitError);
						AlarmUp.Select();
						AlarmUp.SelectAll();
						return false;
					}
					if (Math.Abs(Convert.ToSingle(AlarmUp.Text) - Convert.ToSingle(AlarmDown.Text)) < 1f)
					{
						MessageBox.Show(Language.LNG_AlarmInterval);
						AlarmUp.Select();
						return false;
					}
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The parameter names are shifted against the caller: the caller's Up4, Up3, Up2, Down2
		/// and Down3 arrive here as Up3, Up2, Up1, Down1 and Down2. The required order is Up3 &gt;
		/// Up2 &gt; Up1 &gt; Down1 &gt; Down2, with neighbouring enabled limits at least 1 degree
		/// apart. Up1 and Down1 are always required.
		/// </summary>
		private bool alarmTLegitimacyMultiple(TextBox AlarmUp3, TextBox AlarmUp2, TextBox AlarmUp1, TextBox AlarmDown1, TextBox AlarmDown2, bool Up3Enable, bool Up2Enable, bool Down2Enable)
		{
			try
			{
				if (Up3Enable)
				{
					if (AlarmUp3.Text == string.Empty)
					{
						MessageBox.Show(Language.LNG_AlarmUpperLimit);
						AlarmUp3.Focus();
						return false;
					}
					bool flag = Convert.ToSingle(AlarmUp3.Text) > maxTemp;
					if (flag)
					{
						MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp);
						AlarmUp3.Select();
						AlarmUp3.SelectAll();
						return false;
					}
				}
				if (Up2Enable)
				{
					if (AlarmUp2.Text == string.Empty)
					{
						MessageBox.Show(Language.LNG_AlarmUpperLimit);
						AlarmUp2.Focus();
						return false;
					}
					bool flag = Convert.ToSingle(AlarmUp2.Text) > maxTemp;
					if (flag)
					{
						MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp);
						AlarmUp2.Select();
						AlarmUp2.SelectAll();
						return false;
					}
				}
				if (AlarmUp1.Text == string.Empty)
				{
					MessageBox.Show(Language.LNG_AlarmUpperLimit);
					AlarmUp1.Focus();
					return false;
				}
				if (AlarmDown1.Text == string.Empty)
				{
					MessageBox.Show(Language.LNG_AlarmLowerLimit);
					AlarmDown1.Focus();
					return false;
				}
				if (Down2Enable)
				{
					if (AlarmDown2.Text == string.Empty)
					{
						MessageBox.Show(Language.LNG_AlarmLowerLimit);
						AlarmDown2.Focus();
						return false;
					}
					bool flag = Convert.ToSingle(AlarmDown2.Text) < minTemp;
					if (flag)
					{
						MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + minTemp);
						AlarmDown2.Select();
						AlarmDown2.SelectAll();
						return false;
					}
				}
				if (Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text) <= 0f)
				{
					MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
					AlarmUp1.Select();
					AlarmUp1.SelectAll();
					return false;
				}
				// Down2 must be strictly below Down1.
				if (Down2Enable && Convert.ToSingle(AlarmDown2.Text) - Convert.ToSingle(AlarmDown1.Text) >= 0f)
				{
					MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
					AlarmDown1.Select();
					AlarmDown1.SelectAll();
					return false;
				}
				if (Up2Enable && Convert.ToSingle(AlarmUp2.Text) - Convert.ToSingle(AlarmUp1.Text) <= 0f)
				{
					MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
					AlarmUp2.Select();
					AlarmUp2.SelectAll();
					return false;
				}
				if (Up3Enable && Convert.ToSingle(AlarmUp3.Text) - Convert.ToSingle(AlarmUp2.Text) <= 0f)
				{
					MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
					AlarmUp3.Select();
					AlarmUp3.SelectAll();
					return false;
				}
				// Up1 and Down1 are range-checked only here, after the ordering checks, so an
				// ordering message can appear before a range message.
				if (Convert.ToSingle(AlarmUp1.Text) > maxTemp)
				{
					MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp);
					AlarmUp1.Select();
					AlarmUp1.SelectAll();
					return false;
				}
				if (Convert.ToSingle(AlarmDown1.Text) < minTemp)
				{
					MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + minTemp);
					AlarmDown1.Select();
					AlarmDown1.SelectAll();
					return false;
				}
				if (Up3Enable && Up2Enable && Math.Abs(Convert.ToSingle(AlarmUp3.Text) - Convert.ToSingle(AlarmUp2.Text)) < 1f)
				{
					MessageBox.Show(Language.LNG_AlarmInterval);
					AlarmUp3.Select();
					return false;
				}
				if (Up2Enable && Math.Abs(Convert.ToSingle(AlarmUp2.Text) - Convert.ToSingle(AlarmUp1.Text)) < 1f)
				{
					MessageBox.Show(Language.LNG_AlarmInterval);
					AlarmUp2.Select();
					return false;
				}
				if (Math.Abs(Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text)) < 1f)
				{
					MessageBox.Show(Language.LNG_AlarmInterval);
					AlarmUp1.Select();
					return false;
				}
				if (Down2Enable && Math.Abs(Convert.ToSingle(AlarmDown1.Text) - Convert.ToSingle(AlarmDown2.Text)) < 1f)
				{
					MessageBox.Show(Language.LNG_AlarmInterval);
					AlarmDown1.Select();
					return false;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
