/*
 * Turns the form's settings into the fixed-layout 64-byte packets that configure a device, and
 * checks alarm temperature limits before they are packed. parSet packs option flags into the
 * shared stateArray bytes. It then fills five packets, each with the same leading 51, 204 header
 * and a one-byte additive checksum, and inserts them at positions 0 to 4 of ParList. It calls
 * TemValue to encode temperatures and alarmTLegitimacyMultiple to check the multi-alarm limits
 * against maxTemp and minTemp. timeCommandByte builds one more packet carrying only the current
 * time for the selected zone. Failures come back as false, sometimes after a message box and with
 * focus moved to the offending control.
 */
using System;
using System.Windows.Forms;

namespace RC
{
	public partial class FrmParamete : Form
	{
		/// <summary>
		/// Returns true only when all five packets were built and inserted. Packets are inserted as
		/// soon as each is finished, so a false return partway through leaves the earlier packets
		/// in ParList.
		/// </summary>
		private bool parSet()
		{
			try
			{
				byte[] packet0 = new byte[64];
				byte[] packet1 = new byte[64];
				byte[] packet2 = new byte[64];
				byte[] packet3 = new byte[64];
				byte[] packet4 = new byte[64];
				short checkSum = 0;
				// Byte 0 holds: start mode in bits 0-2, stop setting in bits 3-5, continuous work
				// in bit 6 and pause permission in bit 7. Each mask clears only its own field. The
				// SelectedIndex is ORed in without masking, so it must fit the field's width.
				stateArray[0] = (byte)((stateArray[0] & 0xF8) | (byte)cbo_StartMode.SelectedIndex);
				stateArray[0] = (byte)((stateArray[0] & 0xC7) | ((byte)cbo_StopSet.SelectedIndex << 3));
				stateArray[0] = (byte)((stateArray[0] & 0xBF) | ((byte)cbo_ContionousWork.SelectedIndex << 6));
				stateArray[0] = (byte)((stateArray[0] & 0x7F) | ((byte)cbo_PauseAllow.SelectedIndex << 7));
				// Byte 1 holds the password switch in bit 0 and the probe mode in bit 1.
				stateArray[1] = (byte)((stateArray[1] & 0xFE) | (byte)cbo_Password.SelectedIndex);
				stateArray[1] = (byte)((stateArray[1] & 0xFD) | ((byte)cbo_ProbeMode.SelectedIndex << 1));
				// Bit 3 of byte 1 is clear for Celsius and set (value 8) for any other unit string
				// in tempType.
				if (tempType == "°C")
				{
					stateArray[1] = (byte)((stateArray[1] & 0xF7) | 0);
				}
				else
				{
					stateArray[1] = (byte)((stateArray[1] & 0xF7) | 8);
				}
				// Mask 0xCF clears bits 4 and 5. The alarm case then sets only bit 5 (0x20).
				if (rb_NoAlarm.Checked)
				{
					stateArray[1] = (byte)((stateArray[1] & 0xCF) | 0);
				}
				else
				{
					stateArray[1] = (byte)((stateArray[1] & 0xCF) | 0x20);
				}
				// Byte 2 carries one bit per alarm type combo: Up4 in bit 0 through Down3 in bit
				// 4. When neither alarm radio button is checked, byte 2 keeps its previous value.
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
				// Indexes 0-12 are offsets of +0 to +12 hours and indexes 13-23 wrap to negative
				// ones. For example, index 8 gives UTC+8, 13 gives UTC-11 and 23 gives UTC-1.
				DateTime utcNow = DateTime.Now.ToUniversalTime();
				DateTime zoneTime;
				if (cbo_TimeZone.SelectedIndex < 13)
				{
					zoneTime = utcNow.AddHours(cbo_TimeZone.SelectedIndex);
				}
				else
				{
					zoneTime = utcNow.AddHours(cbo_TimeZone.SelectedIndex - 24);
				}
				// The raw zone index, not the offset, goes into the low five bits. The top three
				// bits of byte 4 are preserved.
				stateArray[4] = (byte)((stateArray[4] & 0xE0) | (byte)cbo_TimeZone.SelectedIndex);
				// Bits 6-7 of byte 5 are forced to binary 01, and bit 3 of byte 6 is forced on.
				// The low six bits of byte 5 are left as they were.
				stateArray[5] = (byte)((stateArray[5] & 0x3F) | 0x40);
				stateArray[6] = (byte)((stateArray[6] & 0xF7) | 8);
				int displayTime = 0;
				// Index 1 maps to 1 and index 2 to 15. Any other index maps to 0. The result goes
				// into the high nibble of byte 6, so 15 becomes 0xF0, and bit 3 set just above
				// survives the 0x0F mask.
				displayTime = ((cbo_DisplayTime.SelectedIndex == 2) ? 15 : ((cbo_DisplayTime.SelectedIndex == 1) ? 1 : 0));
				stateArray[6] = (byte)((stateArray[6] & 0x0F) | (displayTime << 4));
				// Packet 0 sits before any other packet in ParList. In every packet built here,
				// byte 3 is one more than the index where that packet's checksum is stored, and
				// bytes 8 and 10 differ from packet to packet.
				packet0[0] = 51;
				packet0[1] = 204;
				packet0[2] = 0;
				packet0[3] = 60;
				packet0[4] = 4;
				packet0[5] = 0;
				packet0[6] = 0;
				packet0[7] = 0;
				packet0[8] = 0;
				packet0[9] = 0;
				packet0[10] = 48;
				packet0[11] = 0;
				packet0[12] = 0;
				// The serial must be exactly 12 characters after trimming. Otherwise parSet fails
				// silently, before anything is added to ParList.
				if (txt_Serial.Text.Trim().Length != 12)
				{
					return false;
				}
				packet0[13] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(0, 1));
				packet0[14] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(1, 1));
				packet0[15] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(2, 1));
				packet0[16] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(3, 1));
				packet0[17] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(4, 1));
				packet0[18] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(5, 1));
				packet0[19] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(6, 1));
				packet0[20] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(7, 1));
				packet0[21] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(8, 1));
				packet0[22] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(9, 1));
				packet0[23] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(10, 1));
				packet0[24] = (byte)Communal.ChrToAscII(txt_Serial.Text.Trim().Substring(11, 1));
				packet0[25] = 0;
				packet0[26] = 0;
				// The travel ID fills bytes 27 onward, one byte per character. The padding loop
				// then zeroes the unused tail of the ten-byte field from byte 36 downward. For
				// example, "AB12" fills bytes 27-30, and the loop runs six times, zeroing bytes 36
				// down to 31.
				string travelId = txt_trvalIDV.Text.Trim();
				for (int i = 0; i < txt_trvalIDV.Text.Trim().Length; i++)
				{
					packet0[27 + i] = (byte)Communal.ChrToAscII(travelId.Substring(i, 1));
				}
				for (int i = 0; i < 10 - txt_trvalIDV.Text.Trim().Length; i++)
				{
					packet0[36 - i] = 0;
				}
				packet0[37] = 0;
				packet0[38] = 0;
				packet0[39] = 0;
				packet0[40] = (byte)cbo_Language.SelectedIndex;
				packet0[41] = 0;
				packet0[42] = 0;
				// All eight state bytes are copied in order. Bytes 3 and 7 are not changed by this
				// method.
				packet0[43] = stateArray[0];
				packet0[44] = stateArray[1];
				packet0[45] = stateArray[2];
				packet0[46] = stateArray[3];
				packet0[47] = stateArray[4];
				packet0[48] = stateArray[5];
				packet0[49] = stateArray[6];
				packet0[50] = stateArray[7];
				// Year is stored as two digits. DayOfWeek casts to 0 for Sunday through 6 for
				// Saturday.
				packet0[51] = (byte)(zoneTime.Year % 100);
				packet0[52] = (byte)zoneTime.Month;
				packet0[53] = (byte)zoneTime.DayOfWeek;
				packet0[54] = (byte)zoneTime.Day;
				packet0[55] = (byte)zoneTime.Hour;
				packet0[56] = (byte)zoneTime.Minute;
				packet0[57] = (byte)zoneTime.Second;
				packet0[58] = 0;
				// The checksum is the low byte of the sum of bytes 0-58. The largest possible sum,
				// 59 × 255 = 15045, still fits in a short. A sum of 5000, for example, is stored
				// as 5000 mod 256 = 136.
				for (int i = 0; i < 59; i++)
				{
					checkSum = (short)(checkSum + packet0[i]);
				}
				packet0[59] = (byte)checkSum;
				packet0[60] = 0;
				packet0[61] = 0;
				packet0[62] = 0;
				packet0[63] = 0;
				ParList.Insert(0, packet0);
				packet1[0] = 51;
				packet1[1] = 204;
				packet1[2] = 0;
				packet1[3] = 60;
				packet1[4] = 4;
				packet1[5] = 0;
				packet1[6] = 0;
				packet1[7] = 0;
				packet1[8] = 48;
				packet1[9] = 0;
				packet1[10] = 48;
				// Start mode index 2 is the scheduled start. The start time is read from six combo
				// boxes and is taken to be in the selected zone, so it is compared against "now"
				// shifted by the same offset rule.
				if (cbo_StartMode.SelectedIndex == 2)
				{
					DateTime startTime = new DateTime(Convert.ToInt16(cbo_StartTimeY.Text), Convert.ToInt16(cbo_StartTimeM.Text), Convert.ToInt16(cbo_StartTimeD.Text), Convert.ToInt16(cbo_StartTimeH.Text), Convert.ToInt16(cbo_StartTimeMin.Text), Convert.ToInt16(cbo_StartTimeS.Text));
					DateTime zoneNow;
					if (cbo_TimeZone.SelectedIndex < 13)
					{
						zoneNow = DateTime.Now.ToUniversalTime().AddHours(cbo_TimeZone.SelectedIndex);
					}
					else
					{
						zoneNow = DateTime.Now.ToUniversalTime().AddHours(cbo_TimeZone.SelectedIndex - 24);
					}
					TimeSpan timeSpan = startTime - zoneNow;
					// The start time must be more than 60 seconds ahead of the zone's current
					// time. Otherwise the user is warned and packet 1 is never inserted.
					if (timeSpan.TotalSeconds <= 60.0)
					{
						MessageBox.Show(Language.LNG_Timelater);
						return false;
					}
					packet1[11] = (byte)(startTime.Year % 100);
					packet1[12] = (byte)startTime.Month;
					packet1[13] = (byte)startTime.DayOfWeek;
					packet1[14] = (byte)startTime.Day;
					packet1[15] = (byte)startTime.Hour;
					packet1[16] = (byte)startTime.Minute;
					packet1[17] = (byte)startTime.Second;
				}
				else
				{
					// Without a scheduled start, a fixed placeholder time pattern is written. Byte
					// 18 is written here only, and in the scheduled branch it keeps the array's
					// initial zero.
					packet1[11] = 12;
					packet1[12] = 1;
					packet1[13] = 1;
					packet1[14] = 1;
					packet1[15] = 1;
					packet1[16] = 1;
					packet1[17] = 1;
					packet1[18] = 0;
				}
				packet1[19] = 12;
				packet1[20] = 1;
				packet1[21] = 1;
				packet1[22] = 1;
				packet1[23] = 1;
				packet1[24] = 1;
				packet1[25] = 1;
				packet1[26] = 0;
				// The delay is counted in 10-second units: 3600 / 10 = 360 per hour and 60 / 10 =
				// 6 per minute. For example, 1 h 30 min gives 540 = 0x021C, stored big-endian as
				// bytes 2 and 28.
				int startDelay = Convert.ToInt16(cbo_StartDelayH.Text) * 360 + Convert.ToInt16(cbo_StartDelayM.Text) * 6;
				packet1[27] = (byte)(startDelay >> 8);
				packet1[28] = (byte)(startDelay & 0xFF);
				packet1[29] = 0;
				packet1[30] = 0;
				packet1[31] = 0;
				packet1[32] = 0;
				packet1[33] = 0;
				packet1[34] = 0;
				packet1[35] = 0;
				packet1[36] = 0;
				packet1[37] = 0;
				packet1[38] = 0;
				// The interval is total seconds divided by 10, with the remainder dropped. For
				// example, 0 h 5 min 25 s is 325 s, which becomes 32, stored as bytes 0 and 32.
				int interval = (Convert.ToInt16(cbo_IntervalH.Text) * 3600 + Convert.ToInt16(cbo_IntervalMin.Text) * 60 + Convert.ToInt16(cbo_IntervalS.Text)) / 10;
				packet1[39] = (byte)(interval >> 8);
				packet1[40] = (byte)(interval & 0xFF);
				// Each temperature is encoded by TemValue and written as two bytes, high byte
				// first.
				packet1[41] = (byte)((short)TemValue(Num_RegulateT.Text) >> 8);
				packet1[42] = (byte)((short)TemValue(Num_RegulateT.Text) & 0xFF);
				// With alarms off, all six limit slots (bytes 43-54) are filled with the encoding
				// of 300 (3000). If neither radio button is checked, these bytes stay zero.
				if (rb_NoAlarm.Checked)
				{
					packet1[43] = (byte)((short)TemValue("300") >> 8);
					packet1[44] = (byte)((short)TemValue("300") & 0xFF);
					packet1[45] = (byte)((short)TemValue("300") >> 8);
					packet1[46] = (byte)((short)TemValue("300") & 0xFF);
					packet1[47] = (byte)((short)TemValue("300") >> 8);
					packet1[48] = (byte)((short)TemValue("300") & 0xFF);
					packet1[49] = (byte)((short)TemValue("300") >> 8);
					packet1[50] = (byte)((short)TemValue("300") & 0xFF);
					packet1[51] = (byte)((short)TemValue("300") >> 8);
					packet1[52] = (byte)((short)TemValue("300") & 0xFF);
					packet1[53] = (byte)((short)TemValue("300") >> 8);
					packet1[54] = (byte)((short)TemValue("300") & 0xFF);
				}
				else if (rb_MultipleAlarm.Checked)
				{
					// The controls are passed shifted by one name. txt_AlarmUp4 and txt_AlarmUp3
					// become the validator's AlarmUp3 and AlarmUp2, txt_AlarmUp2 and
					// txt_AlarmDown2 become its mandatory AlarmUp1 and AlarmDown1, and
					// txt_AlarmDown3 becomes its optional AlarmDown2.
					if (!alarmTLegitimacyMultiple(txt_AlarmUp4, txt_AlarmUp3, txt_AlarmUp2, txt_AlarmDown2, txt_AlarmDown3, chk_H4.Checked, chk_H3.Checked, chk_L3.Checked))
					{
						return false;
					}
					// Disabled upper slots get 300. A disabled lower slot gets -300, encoded as
					// 3000 + 32768 = 35768.
					if (chk_H4.Checked)
					{
						packet1[43] = (byte)((short)TemValue(txt_AlarmUp4.Text) >> 8);
						packet1[44] = (byte)((short)TemValue(txt_AlarmUp4.Text) & 0xFF);
					}
					else
					{
						packet1[43] = (byte)((short)TemValue("300") >> 8);
						packet1[44] = (byte)((short)TemValue("300") & 0xFF);
					}
					if (chk_H3.Checked)
					{
						packet1[45] = (byte)((short)TemValue(txt_AlarmUp3.Text) >> 8);
						packet1[46] = (byte)((short)TemValue(txt_AlarmUp3.Text) & 0xFF);
					}
					else
					{
						packet1[45] = (byte)((short)TemValue("300") >> 8);
						packet1[46] = (byte)((short)TemValue("300") & 0xFF);
					}
					// The Up2 and Down2 limits have no enable box and are always written from
					// their text boxes.
					packet1[47] = (byte)((short)TemValue(txt_AlarmUp2.Text) >> 8);
					packet1[48] = (byte)((short)TemValue(txt_AlarmUp2.Text) & 0xFF);
					packet1[49] = (byte)((short)TemValue(txt_AlarmDown2.Text) >> 8);
					packet1[50] = (byte)((short)TemValue(txt_AlarmDown2.Text) & 0xFF);
					if (chk_L3.Checked)
					{
						packet1[51] = (byte)((short)TemValue(txt_AlarmDown3.Text) >> 8);
						packet1[52] = (byte)((short)TemValue(txt_AlarmDown3.Text) & 0xFF);
					}
					else
					{
						packet1[51] = (byte)((short)TemValue("-300") >> 8);
						packet1[52] = (byte)((short)TemValue("-300") & 0xFF);
					}
					// The last slot, bytes 53-54, is always -300 in the multi-alarm case.
					packet1[53] = (byte)((short)TemValue("-300") >> 8);
					packet1[54] = (byte)((short)TemValue("-300") & 0xFF);
				}
				packet1[55] = 0;
				packet1[56] = 0;
				packet1[57] = 0;
				packet1[58] = 0;
				checkSum = 0;
				for (int i = 0; i < 59; i++)
				{
					checkSum = (short)(checkSum + packet1[i]);
				}
				packet1[59] = (byte)checkSum;
				packet1[60] = 0;
				packet1[61] = 0;
				packet1[62] = 0;
				packet1[63] = 0;
				ParList.Insert(1, packet1);
				// This packet's checksum sits at byte 58 rather than 59, which matches its byte 3
				// value of 59.
				packet2[0] = 51;
				packet2[1] = 204;
				packet2[2] = 0;
				packet2[3] = 59;
				packet2[4] = 4;
				packet2[5] = 0;
				packet2[6] = 0;
				packet2[7] = 0;
				packet2[8] = 96;
				packet2[9] = 0;
				packet2[10] = 48;
				if (rb_NoAlarm.Checked)
				{
					for (int i = 11; i < 27; i++)
					{
						packet2[i] = 0;
					}
				}
				else if (rb_MultipleAlarm.Checked)
				{
					// Each alarm delay is also counted in 10-second steps and stored big-endian.
					// Convert.ToByte throws if the high part exceeds 255, that is, for 65536 or
					// more steps. The catch below turns that into a false return.
					int alarmDelay = (Convert.ToInt16(cbo_AlarmDelayUpH4.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayUpM4.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayUpS4.Text.Trim())) / 10;
					packet2[11] = Convert.ToByte(alarmDelay >> 8);
					packet2[12] = Convert.ToByte(alarmDelay & 0xFF);
					alarmDelay = (Convert.ToInt16(cbo_AlarmDelayUpH3.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayUpM3.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayUpS3.Text.Trim())) / 10;
					packet2[13] = Convert.ToByte(alarmDelay >> 8);
					packet2[14] = Convert.ToByte(alarmDelay & 0xFF);
					alarmDelay = (Convert.ToInt16(cbo_AlarmDelayUpH2.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayUpM2.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayUpS2.Text.Trim())) / 10;
					packet2[15] = Convert.ToByte(alarmDelay >> 8);
					packet2[16] = Convert.ToByte(alarmDelay & 0xFF);
					alarmDelay = (Convert.ToInt16(cbo_AlarmDelayDownH2.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayDownM2.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayDownS2.Text.Trim())) / 10;
					packet2[17] = Convert.ToByte(alarmDelay >> 8);
					packet2[18] = Convert.ToByte(alarmDelay & 0xFF);
					alarmDelay = (Convert.ToInt16(cbo_AlarmDelayDownH3.Text.Trim()) * 3600 + Convert.ToInt16(cbo_AlarmDelayDownM3.Text.Trim()) * 60 + Convert.ToInt16(cbo_AlarmDelayDownS3.Text.Trim())) / 10;
					packet2[19] = Convert.ToByte(alarmDelay >> 8);
					packet2[20] = Convert.ToByte(alarmDelay & 0xFF);
					packet2[21] = 0;
					packet2[22] = 0;
					packet2[23] = 0;
					packet2[24] = 0;
					packet2[25] = 0;
					packet2[26] = 0;
				}
				for (int i = 27; i < 43; i++)
				{
					packet2[i] = 0;
				}
				// Index 0 means no password, so six zero bytes are written. Otherwise exactly six
				// characters are required, and a wrong length shows a message, focuses the box and
				// aborts.
				if (cbo_Password.SelectedIndex == 0)
				{
					packet2[43] = 0;
					packet2[44] = 0;
					packet2[45] = 0;
					packet2[46] = 0;
					packet2[47] = 0;
					packet2[48] = 0;
				}
				else
				{
					if (txt_Password.Text.Trim().Length != 6)
					{
						MessageBox.Show(Language.LNG_Passwordlength);
						txt_Password.Focus();
						return false;
					}
					packet2[43] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(0, 1));
					packet2[44] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(1, 1));
					packet2[45] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(2, 1));
					packet2[46] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(3, 1));
					packet2[47] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(4, 1));
					packet2[48] = (byte)Communal.ChrToAscII(txt_Password.Text.Trim().Substring(5, 1));
				}
				packet2[49] = 0;
				packet2[50] = 0;
				for (int i = 51; i < 58; i++)
				{
					packet2[i] = 0;
				}
				checkSum = 0;
				// The sum covers bytes 0-57 only, because the checksum goes in byte 58.
				for (int i = 0; i < 58; i++)
				{
					checkSum = (short)(checkSum + packet2[i]);
				}
				packet2[58] = (byte)checkSum;
				packet2[59] = 0;
				packet2[60] = 0;
				packet2[61] = 0;
				packet2[62] = 0;
				packet2[63] = 0;
				ParList.Insert(2, packet2);
				packet3[0] = 51;
				packet3[1] = 204;
				packet3[2] = 0;
				packet3[3] = 64;
				packet3[4] = 4;
				packet3[5] = 0;
				packet3[6] = 0;
				packet3[7] = 0;
				packet3[8] = 152;
				packet3[9] = 0;
				packet3[10] = 52;
				// The description is padded with NUL characters to 100 characters. A longer text
				// is left as is, and only its first 100 encoded bytes are used.
				string description = txt_lb_travelDSCV.Text.Trim();
				if (txt_lb_travelDSCV.Text.Trim().Length < 100)
				{
					for (int i = 0; i < 100 - txt_lb_travelDSCV.Text.Trim().Length; i++)
					{
						description += '\0';
					}
				}
				byte[] bytes = new byte[100];
				// Encoding.GetEncoding(0) encodes the text with the code page that code page 0
				// resolves to. The 100 bytes used are split: bytes 0-51 go into this packet and
				// bytes 52-99 into the next. For example, a 30-character text plus 70 NULs fills
				// both.
				bytes = System.Text.Encoding.GetEncoding(0).GetBytes(description);
				for (int i = 11; i < 63; i++)
				{
					packet3[i] = bytes[i - 11];
				}
				checkSum = 0;
				for (int i = 0; i < 63; i++)
				{
					checkSum = (short)(checkSum + packet3[i]);
				}
				// Packet 3 uses all 64 bytes. Its checksum covers bytes 0-62 and occupies the last
				// byte, so there is no zero tail.
				packet3[63] = (byte)checkSum;
				ParList.Insert(3, packet3);
				packet4[0] = 51;
				packet4[1] = 204;
				packet4[2] = 0;
				packet4[3] = 60;
				packet4[4] = 4;
				packet4[5] = 0;
				packet4[6] = 0;
				packet4[7] = 0;
				packet4[8] = 204;
				packet4[9] = 0;
				packet4[10] = 48;
				// Index i + 41 maps packet bytes 11-58 to description bytes 52-99, continuing
				// where packet 3 stopped.
				for (int i = 11; i < 59; i++)
				{
					packet4[i] = bytes[i + 41];
				}
				checkSum = 0;
				for (int i = 0; i < 59; i++)
				{
					checkSum = (short)(checkSum + packet4[i]);
				}
				packet4[59] = (byte)checkSum;
				packet4[60] = 0;
				packet4[61] = 0;
				packet4[62] = 0;
				packet4[63] = 0;
				ParList.Insert(4, packet4);
				return true;
			}
			catch (Exception)
			{
				// A non-numeric combo text, an impossible start date or an overflowing delay all
				// end here as false, with no message.
				return false;
			}
		}

		/// <summary>
		/// Builds a single packet that carries the current time in the selected zone. Its checksum
		/// is at byte 18, and bytes 19-63 are zero.
		/// </summary>
		private byte[] timeCommandByte()
		{
			byte[] command = new byte[64];
			try
			{
				short checkSum = 0;
				command[0] = 51;
				command[1] = 204;
				command[2] = 0;
				command[3] = 19;
				command[4] = 4;
				command[5] = 0;
				command[6] = 0;
				command[7] = 0;
				command[8] = 40;
				command[9] = 0;
				command[10] = 7;
				DateTime utcNow = DateTime.Now.ToUniversalTime();
				DateTime zoneTime;
				// The same index-to-offset rule as parSet is used: below 13 adds hours, and 13 or
				// above subtracts 24 first.
				if (cbo_TimeZone.SelectedIndex < 13)
				{
					zoneTime = utcNow.AddHours(cbo_TimeZone.SelectedIndex);
				}
				else
				{
					zoneTime = utcNow.AddHours(cbo_TimeZone.SelectedIndex - 24);
				}
				command[11] = (byte)(zoneTime.Year % 100);
				command[12] = (byte)zoneTime.Month;
				command[13] = (byte)zoneTime.DayOfWeek;
				command[14] = (byte)zoneTime.Day;
				command[15] = (byte)zoneTime.Hour;
				command[16] = (byte)zoneTime.Minute;
				command[17] = (byte)zoneTime.Second;
				checkSum = 0;
				// The fixed header bytes alone add 325 to the sum, which is 69 after keeping the
				// low byte. The seven time bytes add the rest.
				for (int i = 0; i < 18; i++)
				{
					checkSum = (short)(checkSum + command[i]);
				}
				command[18] = (byte)checkSum;
				for (int i = 19; i < 64; i++)
				{
					command[i] = 0;
				}
				return command;
			}
			catch (Exception)
			{
				// On an exception, the array is returned as filled so far rather than as null.
				return command;
			}
		}

		/// <summary>
		/// Encodes a temperature as tenths in 16-bit sign-magnitude form. Non-negative values are
		/// multiplied by 10, for example 23.5 becomes 235. For negative values, the magnitude in
		/// tenths gets bit 15 added, so -12.5 becomes 125 + 32768 = 32893. Text that
		/// Convert.ToSingle cannot parse throws to the caller.
		/// </summary>
		private float TemValue(string inputValue)
		{
			float temVal = 0f;
			temVal = Convert.ToSingle(inputValue.Trim());
			float outPut = 0f;
			if (temVal >= 0f)
			{
				outPut = temVal * 10f;
				return outPut;
			}
			outPut = Math.Abs(temVal * 10f);
			outPut += 32768f;
			return outPut;
		}

		/// <summary>
		/// Checks an optional upper/lower alarm pair. Each enabled limit must be non-empty and
		/// within maxTemp or minTemp. When both are enabled, the upper limit must exceed the lower
		/// by at least 1. The first failure shows a message, selects the control and returns false.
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
					if (Convert.ToSingle(AlarmUp.Text) > maxTemp)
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
					if (Convert.ToSingle(AlarmDown.Text) < minTemp)
					{
						MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + minTemp + tempType);
						AlarmDown.Select();
						AlarmDown.SelectAll();
						return false;
					}
				}
				// The first test rejects an upper limit equal to or below the lower one. The
				// second then requires a gap of at least 1. For example, 25 over 24.5 fails, while
				// 25 over 24 passes.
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
				// Text that is not a number makes Convert.ToSingle throw, which ends here as false
				// without a message.
				return false;
			}
		}

		/// <summary>
		/// Validates the chain AlarmDown2 &lt; AlarmDown1 &lt; AlarmUp1 &lt; AlarmUp2 &lt;
		/// AlarmUp3. The outer links count only when enabled, and each adjacent enabled pair must
		/// be at least 1 apart. The checks run in a fixed order: emptiness and range of optional
		/// limits, presence of the two mandatory limits, ordering, their ranges, then gaps. Only
		/// the first failure is reported.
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
					if (Convert.ToSingle(AlarmUp3.Text) > maxTemp)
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
					if (Convert.ToSingle(AlarmUp2.Text) > maxTemp)
					{
						MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + maxTemp);
						AlarmUp2.Select();
						AlarmUp2.SelectAll();
						return false;
					}
				}
				// AlarmUp1 and AlarmDown1 have no enable flag, so they must always be filled.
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
					if (Convert.ToSingle(AlarmDown2.Text) < minTemp)
					{
						MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + minTemp);
						AlarmDown2.Select();
						AlarmDown2.SelectAll();
						return false;
					}
				}
				// Strict ordering is checked before the ranges and gaps. For example, AlarmUp1 20
				// with AlarmDown1 20 fails here. The Up3 test compares against AlarmUp2's text
				// whenever Up3Enable is set.
				if (Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text) <= 0f)
				{
					MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
					AlarmUp1.Select();
					AlarmUp1.SelectAll();
					return false;
				}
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
				// The mandatory pair is range-checked only after ordering has passed. The optional
				// limits were range-checked earlier, where they are tested for emptiness.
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
				// Adjacent enabled limits must differ by at least 1. For example, upper limits of
				// 30, 25 and 20 with lower limits of 5 and 0 pass, but 20.5 over 20 fails.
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
				// An unparsable limit text throws in Convert.ToSingle and is reported only as
				// false.
				return false;
			}
		}
	}
}
