using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace RC
{
    internal class DataElt
    {
        public DataElt()
        {
        }

        private string TableToTxt(RC12Parameter parClass)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string str;
            if (parClass.TravelNum.Trim() == "")
            {
                str = parClass.SerialNum;
            }
            else
            {
                str = parClass.SerialNum + "_" + parClass.TravelNum;
            }
            stringBuilder.Append(str + "#");
            stringBuilder.Append(parClass.Model.Trim() + "#");
            stringBuilder.Append("null#");
            stringBuilder.Append(parClass.SerialNum + "#");
            stringBuilder.Append(parClass.TravelNum + "#");
            stringBuilder.Append(Uri.EscapeDataString(parClass.TravelDSC.Trim()) + "#");
            stringBuilder.Append(parClass.StartModeValue + "#");
            stringBuilder.Append(parClass.StopModeSetValue + "#");
            stringBuilder.Append(parClass.StopModeActualValue + "#");
            stringBuilder.Append(parClass.ContinuousWorkValue + "#");
            stringBuilder.Append(parClass.PauseAllowValue + "#");
            stringBuilder.Append(parClass.PasswordAllowValue + "#");
            stringBuilder.Append(parClass.ProbeModeTValue + "#");
            stringBuilder.Append(parClass.TemType + "#");
            stringBuilder.Append(parClass.AlarmModeTValue + "#");
            stringBuilder.Append(parClass.AlarmTypeUpTValue[0] + "#");
            stringBuilder.Append(parClass.AlarmTypeUpTValue[1] + "#");
            stringBuilder.Append(parClass.AlarmTypeUpTValue[2] + "#");
            stringBuilder.Append(parClass.AlarmTypeDownTValue[0] + "#");
            stringBuilder.Append(parClass.AlarmTypeDownTValue[1] + "#");
            stringBuilder.Append(parClass.UpLimitT[0] + "#");
            stringBuilder.Append(parClass.UpLimitT[1] + "#");
            stringBuilder.Append(parClass.UpLimitT[2] + "#");
            stringBuilder.Append(parClass.DownLimitT[0] + "#");
            stringBuilder.Append(parClass.DownLimitT[1] + "#");
            stringBuilder.Append(parClass.UpDelayAlarmT[0] + "#");
            stringBuilder.Append(parClass.UpDelayAlarmT[1] + "#");
            stringBuilder.Append(parClass.UpDelayAlarmT[2] + "#");
            stringBuilder.Append(parClass.DownDelayAlarmT[0] + "#");
            stringBuilder.Append(parClass.DownDelayAlarmT[1] + "#");
            stringBuilder.Append(parClass.TimeZone + "#");
            stringBuilder.Append(parClass.StateValue + "#");
            stringBuilder.Append(parClass.DelayTime + "#");
            stringBuilder.Append(parClass.TimingStart + "#");
            stringBuilder.Append(parClass.TimingStop + "#");
            stringBuilder.Append(parClass.Interval + "#");
            stringBuilder.Append(parClass.Cycle + "#");
            stringBuilder.Append(parClass.TotalRecord + "#");
            stringBuilder.Append(parClass.ActualNumber + "#");
            stringBuilder.Append(parClass.RecordBeginTime + "#");
            stringBuilder.Append(parClass.RecordEndTime + "#");
            stringBuilder.Append(parClass.AlarmEventUp[0] + "#");
            stringBuilder.Append(parClass.AlarmEventUp[1] + "#");
            stringBuilder.Append(parClass.AlarmEventUp[2] + "#");
            stringBuilder.Append(parClass.AlarmEventDown[0] + "#");
            stringBuilder.Append(parClass.AlarmEventDown[1] + "#");
            stringBuilder.Append(parClass.TotalTimeUp[0] + "#");
            stringBuilder.Append(parClass.TotalTimeUp[1] + "#");
            stringBuilder.Append(parClass.TotalTimeUp[2] + "#");
            stringBuilder.Append(parClass.TotalTimeDown[0] + "#");
            stringBuilder.Append(parClass.TotalTimeDown[1] + "#");
            stringBuilder.Append(parClass.ReasonableTime + "#");
            stringBuilder.Append(parClass.FirstTiggeredUp[0] + "#");
            stringBuilder.Append(parClass.FirstTiggeredUp[1] + "#");
            stringBuilder.Append(parClass.FirstTiggeredUp[2] + "#");
            stringBuilder.Append(parClass.FirstTiggeredDown[0] + "#");
            stringBuilder.Append(parClass.FirstTiggeredDown[1] + "#");
            stringBuilder.Append(parClass.AlarmStatusUp[0] + "#");
            stringBuilder.Append(parClass.AlarmStatusUp[1] + "#");
            stringBuilder.Append(parClass.AlarmStatusUp[2] + "#");
            stringBuilder.Append(parClass.AlarmStatusDown[0] + "#");
            stringBuilder.Append(parClass.AlarmStatusDown[1] + "#");
            stringBuilder.Append(parClass.Record_MaxT + "#");
            stringBuilder.Append(parClass.Record_MinT + "#");
            stringBuilder.Append(parClass.Record_averageT + "#");
            stringBuilder.Append(parClass.DT_MaxVTime + "#");
            stringBuilder.Append(parClass.DT_MinVTime + "#");
            stringBuilder.Append(parClass.MKT + "#");
            stringBuilder.Append(parClass.TemporaryPdfValue + "#");
            stringBuilder.Append(parClass.ElapsedTime + "#");
            StringBuilder stringBuilder2 = new StringBuilder();
            for (int i = 0; i < parClass.MarkRecord.Count; i++)
            {
                if (i < parClass.MarkRecord.Count - 1)
                {
                    stringBuilder2.Append(parClass.MarkRecord[i] + "%");
                }
                else
                {
                    stringBuilder2.Append(parClass.MarkRecord[i] + "&" + parClass.MarkCount);
                }
            }
            stringBuilder.Append(stringBuilder2.ToString() + "#");
            stringBuilder.Append("\r\n");
            for (int j = 0; j < parClass.RecordDT.Rows.Count; j++)
            {
                if (parClass.RecordDT.Columns.Count == 7)
                {
                    for (int k = 0; k < parClass.RecordDT.Columns.Count; k++)
                    {
                        if (k == parClass.RecordDT.Columns.Count - 1)
                        {
                            stringBuilder.Append(parClass.RecordDT.Rows[j][k]);
                        }
                        else if (k == 0)
                        {
                            stringBuilder.Append(parClass.RecordDT.Rows[j][k] + "#");
                            stringBuilder.Append(parClass.RecordDT.Rows[j][k] + "#");
                        }
                        else
                        {
                            stringBuilder.Append(parClass.RecordDT.Rows[j][k] + "#");
                        }
                    }
                }
                else if (parClass.RecordDT.Columns.Count == 8)
                {
                    for (int l = 0; l < parClass.RecordDT.Columns.Count; l++)
                    {
                        if (l == parClass.RecordDT.Columns.Count - 1)
                        {
                            stringBuilder.Append(parClass.RecordDT.Rows[j][l]);
                        }
                        else
                        {
                            stringBuilder.Append(parClass.RecordDT.Rows[j][l] + "#");
                        }
                    }
                }
                if (j < parClass.RecordDT.Rows.Count - 1)
                {
                    stringBuilder.Append("\r\n");
                }
            }
            return stringBuilder.ToString();
        }

        public bool createElt(string Path, RC12Parameter parClass)
        {
            bool result;
            try
            {
                string s = this.TableToTxt(parClass);
                if (s.IndexOf("°C") >= 0)
                {
                    s = s.Replace("°C", "sheshi");
                }
                else
                {
                    s = s.Replace("°F", "huashi");
                }
                string text = this.TextEncrypt(s, "elt");
                StreamWriter streamWriter = File.CreateText(Path);
                streamWriter.Write(text);
                streamWriter.Flush();
                streamWriter.Close();
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        public bool openElt(string filePath)
        {
            bool result;
            try
            {
                StreamReader streamReader = new StreamReader(filePath, Encoding.UTF8);
                char[] data = streamReader.ReadToEnd().ToCharArray();
                string text = this.TextDecrypt(data, "elt");
                if (text.IndexOf("sheshi") >= 0)
                {
                    text = text.Replace("sheshi", "°C");
                }
                else
                {
                    text = text.Replace("huashi", "°F");
                }
                streamReader.Close();
                this.txtToClass(text);
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        public RC12Parameter txtToClass(string file)
        {
            string[] array = file.Trim().Split(new string[]
            {
                "\r\n"
            }, StringSplitOptions.None);
            DataTable dataTable = this.CreateTable();
            for (int i = 1; i < array.Length; i++)
            {
                string[] array2 = array[i].Split(new char[]
                {
                    '#'
                });
                DataRow dataRow = dataTable.NewRow();
                for (int j = 0; j < array2.Length; j++)
                {
                    dataRow[j] = array2[j];
                }
                dataTable.Rows.Add(dataRow);
            }
            return this.RCParamete(dataTable, array[0]);
        }

        public DataTable CreateTable()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = Type.GetType("System.Int32");
            dataColumn.ColumnName = "num";
            dataTable.Columns.Add(dataColumn);
            DataColumn dataColumn2 = new DataColumn();
            dataColumn2.DataType = Type.GetType("System.Int32");
            dataColumn2.ColumnName = "Id";
            dataTable.Columns.Add(dataColumn2);
            DataColumn dataColumn3 = new DataColumn();
            dataColumn3.DataType = Type.GetType("System.DateTime");
            dataColumn3.ColumnName = "Time";
            dataTable.Columns.Add(dataColumn3);
            DataColumn dataColumn4 = new DataColumn();
            dataColumn4.DataType = Type.GetType("System.Single");
            dataColumn4.ColumnName = "Temp";
            dataColumn4.AllowDBNull = true;
            dataTable.Columns.Add(dataColumn4);
            DataColumn dataColumn5 = new DataColumn();
            dataColumn5.DataType = Type.GetType("System.Single");
            dataColumn5.ColumnName = "Hum";
            dataColumn5.AllowDBNull = true;
            dataTable.Columns.Add(dataColumn5);
            DataColumn dataColumn6 = new DataColumn();
            dataColumn6.DataType = Type.GetType("System.Boolean");
            dataColumn6.ColumnName = "Mark";
            dataTable.Columns.Add(dataColumn6);
            DataColumn dataColumn7 = new DataColumn();
            dataColumn7.DataType = Type.GetType("System.Boolean");
            dataColumn7.ColumnName = "Pause";
            dataTable.Columns.Add(dataColumn7);
            DataColumn dataColumn8 = new DataColumn();
            dataColumn8.DataType = Type.GetType("System.Boolean");
            dataColumn8.ColumnName = "Stop";
            dataTable.Columns.Add(dataColumn8);
            DataColumn[] columns = new DataColumn[]
            {
                dataColumn2
            };
            dataTable.PrimaryKey = columns;
            return dataTable;
        }

        private RC12Parameter RCParamete(DataTable DT, string strArr)
        {
            RC12Parameter rC12Parameter = new RC12Parameter();
            RC12Parameter result;
            try
            {
                string[] array = strArr.Split(new char[]
                {
                    '#'
                });
                Communal.CurrDicInformation.Clear();
                rC12Parameter.Model = array[1].Trim();
                rC12Parameter.ProduceCode = array[2].Trim();
                rC12Parameter.SerialNum = array[3].Trim();
                rC12Parameter.TravelNum = array[4].Trim();
                rC12Parameter.TravelDSC = array[5].Trim();
                rC12Parameter.TravelDSC = Uri.UnescapeDataString(rC12Parameter.TravelDSC);
                rC12Parameter.StartModeValue = Convert.ToInt32(array[6].Trim());
                rC12Parameter.StopModeSetValue = Convert.ToInt32(array[7]);
                rC12Parameter.StopModeActualValue = Convert.ToInt32(array[8]);
                rC12Parameter.ContinuousWorkValue = Convert.ToInt32(array[9]);
                rC12Parameter.PauseAllowValue = Convert.ToInt32(array[10]);
                rC12Parameter.PasswordAllowValue = Convert.ToInt32(array[11]);
                rC12Parameter.ProbeModeTValue = Convert.ToInt32(array[12]);
                rC12Parameter.TemType = array[13].Trim();
                Communal.TemUnit = array[13].Trim();
                rC12Parameter.AlarmModeTValue = Convert.ToInt32(array[14].Trim());
                rC12Parameter.AlarmTypeUpTValue[0] = Convert.ToInt32(array[15].Trim());
                rC12Parameter.AlarmTypeUpTValue[1] = Convert.ToInt32(array[16].Trim());
                rC12Parameter.AlarmTypeUpTValue[2] = Convert.ToInt32(array[17].Trim());
                rC12Parameter.AlarmTypeDownTValue[0] = Convert.ToInt32(array[18].Trim());
                rC12Parameter.AlarmTypeDownTValue[1] = Convert.ToInt32(array[19].Trim());
                rC12Parameter.UpLimitT[0] = Convert.ToSingle(array[20].Trim());
                rC12Parameter.UpLimitT[1] = Convert.ToSingle(array[21].Trim());
                rC12Parameter.UpLimitT[2] = Convert.ToSingle(array[22].Trim());
                rC12Parameter.DownLimitT[0] = Convert.ToSingle(array[23].Trim());
                rC12Parameter.DownLimitT[1] = Convert.ToSingle(array[24].Trim());
                rC12Parameter.UpDelayAlarmT[0] = Convert.ToInt32(array[25].Trim());
                rC12Parameter.UpDelayAlarmT[1] = Convert.ToInt32(array[26].Trim());
                rC12Parameter.UpDelayAlarmT[2] = Convert.ToInt32(array[27].Trim());
                rC12Parameter.DownDelayAlarmT[0] = Convert.ToInt32(array[28].Trim());
                rC12Parameter.DownDelayAlarmT[1] = Convert.ToInt32(array[29].Trim());
                rC12Parameter.TimeZone = array[30].Trim();
                rC12Parameter.StateValue = Convert.ToInt32(array[31].Trim());
                rC12Parameter.DelayTime = Convert.ToInt32(array[32].Trim());
                rC12Parameter.TimingStart = Convert.ToDateTime(array[33].Trim());
                rC12Parameter.TimingStop = Convert.ToDateTime(array[34].Trim());
                rC12Parameter.Interval = Convert.ToInt32(array[35].Trim());
                rC12Parameter.Cycle = Convert.ToInt32(array[36].Trim());
                rC12Parameter.TotalRecord = Convert.ToInt32(array[37].Trim());
                rC12Parameter.ActualNumber = Convert.ToInt32(array[38].Trim());
                rC12Parameter.RecordBeginTime = Convert.ToDateTime(array[39].Trim());
                rC12Parameter.RecordEndTime = Convert.ToDateTime(array[40].Trim());
                rC12Parameter.AlarmEventUp[0] = Convert.ToInt32(array[41].Trim());
                rC12Parameter.AlarmEventUp[1] = Convert.ToInt32(array[42].Trim());
                rC12Parameter.AlarmEventUp[2] = Convert.ToInt32(array[43].Trim());
                rC12Parameter.AlarmEventDown[0] = Convert.ToInt32(array[44].Trim());
                rC12Parameter.AlarmEventDown[1] = Convert.ToInt32(array[45].Trim());
                rC12Parameter.TotalTimeUp[0] = array[46].Trim();
                rC12Parameter.TotalTimeUp[1] = array[47].Trim();
                rC12Parameter.TotalTimeUp[2] = array[48].Trim();
                rC12Parameter.TotalTimeDown[0] = array[49].Trim();
                rC12Parameter.TotalTimeDown[1] = array[50].Trim();
                rC12Parameter.ReasonableTime = array[51].Trim();
                rC12Parameter.FirstTiggeredUp[0] = array[52].Trim();
                rC12Parameter.FirstTiggeredUp[1] = array[53].Trim();
                rC12Parameter.FirstTiggeredUp[2] = array[54].Trim();
                rC12Parameter.FirstTiggeredDown[0] = array[55].Trim();
                rC12Parameter.FirstTiggeredDown[1] = array[56].Trim();
                rC12Parameter.AlarmStatusUp[0] = array[57].Trim();
                rC12Parameter.AlarmStatusUp[1] = array[58].Trim();
                rC12Parameter.AlarmStatusUp[2] = array[59].Trim();
                rC12Parameter.AlarmStatusDown[0] = array[60].Trim();
                rC12Parameter.AlarmStatusDown[1] = array[61].Trim();
                rC12Parameter.Record_MaxT = Convert.ToSingle(array[62].Trim());
                rC12Parameter.Record_MinT = Convert.ToSingle(array[63].Trim());
                rC12Parameter.Record_averageT = Convert.ToSingle(array[64].Trim());
                rC12Parameter.DT_MaxVTime = Convert.ToDateTime(array[65].Trim());
                rC12Parameter.DT_MinVTime = Convert.ToDateTime(array[66].Trim());
                rC12Parameter.MKT = Convert.ToSingle(array[67].Trim());
                rC12Parameter.TemporaryPdfValue = Convert.ToInt32(array[68].Trim());
                rC12Parameter.ElapsedTime = array[69].Trim();
                string markText = array.Length > 70 ? array[70].Trim() : string.Empty;
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < markText.Length; i++)
                {
                    string text = markText.Substring(i, 1);
                    if (text == "%")
                    {
                        rC12Parameter.MarkRecord.Add(stringBuilder.ToString());
                        stringBuilder.Clear();
                    }
                    else
                    {
                        if (text == "&")
                        {
                            rC12Parameter.MarkRecord.Add(stringBuilder.ToString());
                            stringBuilder.Clear();
                            text = markText.Substring(i + 1, markText.Length - i - 1);
                            if (text != string.Empty)
                            {
                                rC12Parameter.MarkCount = Convert.ToInt32(text);
                            }
                            break;
                        }
                        else
                        {
                            stringBuilder.Append(text);
                        }
                    }
                }
                rC12Parameter.RecordDT = DT;
                rC12Parameter.ComputePar(DT);
                Communal.CurrDicInformation[0] = rC12Parameter;
                result = rC12Parameter;
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        private string TextEncrypt(string content, string secretKey)
        {
            char[] array = content.ToCharArray();
            char[] array2 = secretKey.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                array[i] ^= array2[i % array2.Length];
            }
            string result = new string(array);
            return result;
        }

        private string TextDecrypt(char[] data, string secretKey)
        {
            char[] array = secretKey.ToCharArray();
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= array[i % array.Length];
            }
            return new string(data);
        }

        public bool codeingEcfg(string path, RcCfg rcCfg)
        {
            string s = this.CreateXML(rcCfg);
            string text = this.TextEncrypt(s, "ecfg");
            StreamWriter streamWriter = File.CreateText(path);
            streamWriter.Write(text);
            streamWriter.Flush();
            streamWriter.Close();
            return true;
        }

        public string CreateXML(RcCfg rcCfg)
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            System.Xml.XmlText newChild;
            System.Xml.XmlNode newChild2 = xmlDocument.CreateXmlDeclaration("1.0", "gb2312", null);
            xmlDocument.AppendChild(newChild2);
            System.Xml.XmlElement xmlElement = xmlDocument.CreateElement("Parameter");
            newChild = xmlDocument.CreateTextNode("");
            xmlElement.AppendChild(newChild);
            xmlDocument.AppendChild(xmlElement);
            System.Xml.XmlElement xmlElement2 = xmlDocument.CreateElement("", "travelID", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.TravelID);
            xmlElement2.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement2);
            System.Xml.XmlElement xmlElement3 = xmlDocument.CreateElement("", "travelDSC", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.TravelDSC);
            xmlElement3.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement3);
            System.Xml.XmlElement xmlElement4 = xmlDocument.CreateElement("", "interval", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.Interval.ToString());
            xmlElement4.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement4);
            System.Xml.XmlElement xmlElement5 = xmlDocument.CreateElement("", "probeType", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.ProbeType.ToString());
            xmlElement5.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement5);
            System.Xml.XmlElement xmlElement6 = xmlDocument.CreateElement("", "passwordAllow", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.PasswordAllow.ToString());
            xmlElement6.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement6);
            System.Xml.XmlElement xmlElement7 = xmlDocument.CreateElement("", "password", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.Password);
            xmlElement7.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement7);
            System.Xml.XmlElement xmlElement8 = xmlDocument.CreateElement("", "startMode", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.StartMode.ToString());
            xmlElement8.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement8);
            System.Xml.XmlElement newChild3 = xmlDocument.CreateElement("startDelay");
            newChild = xmlDocument.CreateTextNode(rcCfg.StartDelay.ToString());
            newChild3.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(newChild3);
            System.Xml.XmlElement xmlElement9 = xmlDocument.CreateElement("", "startTime", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            xmlElement9.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement9);
            System.Xml.XmlElement xmlElement10 = xmlDocument.CreateElement("", "multipleStartAllow", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.MultipleStartAllow.ToString());
            xmlElement10.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement10);
            System.Xml.XmlElement xmlElement11 = xmlDocument.CreateElement("", "pauseAllow", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.PauseAllow.ToString());
            xmlElement11.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement11);
            System.Xml.XmlElement xmlElement12 = xmlDocument.CreateElement("", "temporaryPDF", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.TemporaryPDF.ToString());
            xmlElement12.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement12);
            System.Xml.XmlElement xmlElement13 = xmlDocument.CreateElement("", "timeZone", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.TimeZone);
            xmlElement13.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement13);
            System.Xml.XmlElement xmlElement14 = xmlDocument.CreateElement("", "displayTime", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.DisplayTime.ToString());
            xmlElement14.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement14);
            System.Xml.XmlElement xmlElement15 = xmlDocument.CreateElement("", "stopSet", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.StopSet.ToString());
            xmlElement15.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement15);
            System.Xml.XmlElement xmlElement16 = xmlDocument.CreateElement("", "temeratureUnit", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.TemeratureUnit);
            xmlElement16.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement16);
            System.Xml.XmlElement xmlElement17 = xmlDocument.CreateElement("", "regulate", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.Regulate);
            xmlElement17.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement17);
            System.Xml.XmlElement xmlElement18 = xmlDocument.CreateElement("", "alarmMode", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmMode.ToString());
            xmlElement18.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement18);
            System.Xml.XmlElement xmlElement19 = xmlDocument.CreateElement("", "alarmValueUp1", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmValueUp1);
            xmlElement19.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement19);
            System.Xml.XmlElement xmlElement20 = xmlDocument.CreateElement("", "alarmValueUp2", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmValueUp2);
            xmlElement20.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement20);
            System.Xml.XmlElement xmlElement21 = xmlDocument.CreateElement("", "alarmValueUp3", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmValueUp3);
            xmlElement21.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement21);
            System.Xml.XmlElement xmlElement22 = xmlDocument.CreateElement("", "alarmValueDown1", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmValueDown1);
            xmlElement22.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement22);
            System.Xml.XmlElement xmlElement23 = xmlDocument.CreateElement("", "alarmValueDown2", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmValueDown2);
            xmlElement23.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement23);
            System.Xml.XmlElement xmlElement24 = xmlDocument.CreateElement("", "alarmTypeUp1", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmTypeUp1.ToString());
            xmlElement24.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement24);
            System.Xml.XmlElement xmlElement25 = xmlDocument.CreateElement("", "alarmTypeUp2", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmTypeUp2.ToString());
            xmlElement25.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement25);
            System.Xml.XmlElement xmlElement26 = xmlDocument.CreateElement("", "alarmTypeUp3", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmTypeUp3.ToString());
            xmlElement26.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement26);
            System.Xml.XmlElement xmlElement27 = xmlDocument.CreateElement("", "alarmTypeDown1", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmTypeDown1.ToString());
            xmlElement27.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement27);
            System.Xml.XmlElement xmlElement28 = xmlDocument.CreateElement("", "alarmTypeDown2", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmTypeDown2.ToString());
            xmlElement28.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement28);
            System.Xml.XmlElement xmlElement29 = xmlDocument.CreateElement("", "alarmDelayUp1", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmDelayUp1);
            xmlElement29.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement29);
            System.Xml.XmlElement xmlElement30 = xmlDocument.CreateElement("", "alarmDelayUp2", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmDelayUp2);
            xmlElement30.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement30);
            System.Xml.XmlElement xmlElement31 = xmlDocument.CreateElement("", "alarmDelayUp3", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmDelayUp3);
            xmlElement31.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement31);
            System.Xml.XmlElement xmlElement32 = xmlDocument.CreateElement("", "alarmDelayDown1", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmDelayDown1);
            xmlElement32.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement32);
            System.Xml.XmlElement xmlElement33 = xmlDocument.CreateElement("", "alarmDelayDown2", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmDelayDown2);
            xmlElement33.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement33);
            System.Xml.XmlElement xmlElement34 = xmlDocument.CreateElement("", "alarmCheckH1", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmCheckH1);
            xmlElement34.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement34);
            System.Xml.XmlElement xmlElement35 = xmlDocument.CreateElement("", "alarmCheckH2", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmCheckH2);
            xmlElement35.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement35);
            System.Xml.XmlElement xmlElement36 = xmlDocument.CreateElement("", "alarmCheckH3", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmCheckH3);
            xmlElement36.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement36);
            System.Xml.XmlElement xmlElement37 = xmlDocument.CreateElement("", "alarmCheckL1", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmCheckL1);
            xmlElement37.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement37);
            System.Xml.XmlElement xmlElement38 = xmlDocument.CreateElement("", "alarmCheckL2", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.AlarmCheckL2);
            xmlElement38.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement38);
            System.Xml.XmlElement xmlElement39 = xmlDocument.CreateElement("", "pdfLanguage", "");
            newChild = xmlDocument.CreateTextNode(rcCfg.PdfLanguage.ToString());
            xmlElement39.AppendChild(newChild);
            xmlDocument.ChildNodes[1].AppendChild(xmlElement39);
            return xmlDocument.InnerXml;
        }

        public RcCfg decodeEcfg(string path)
        {
            RcCfg result = new RcCfg();
            RcCfg result2;
            try
            {
                StreamReader streamReader = new StreamReader(path, Encoding.GetEncoding("gb2312"));
                char[] data = streamReader.ReadToEnd().ToCharArray();
                string xmlStr = this.TextDecrypt(data, "ecfg");
                streamReader.Close();
                result = this.newRcCfg(xmlStr);
                result2 = result;
            }
            catch (Exception)
            {
                result2 = null;
            }
            return result2;
        }

        private RcCfg newRcCfg(string xmlStr)
        {
            RcCfg result = new RcCfg();
            RcCfg result2;
            try
            {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xmlStr);
                System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode("Parameter");
                System.Xml.XmlNode xmlNode2 = xmlDocument.SelectSingleNode("//travelID ");
                if (xmlNode2 != null)
                {
                    result.TravelID = xmlNode2.InnerText;
                }
                System.Xml.XmlNode xmlNode3 = xmlDocument.SelectSingleNode("//travelDSC ");
                if (xmlNode3 != null)
                {
                    result.TravelDSC = xmlNode3.InnerText;
                }
                System.Xml.XmlNode xmlNode4 = xmlDocument.SelectSingleNode("//interval");
                if (xmlNode4 != null)
                {
                    result.Interval = xmlNode4.InnerText;
                }
                System.Xml.XmlNode xmlNode5 = xmlDocument.SelectSingleNode("//probeType");
                if (xmlNode5 != null)
                {
                    result.ProbeType = Convert.ToInt32(xmlNode5.InnerText);
                }
                System.Xml.XmlNode xmlNode6 = xmlDocument.SelectSingleNode("//passwordAllow");
                if (xmlNode6 != null)
                {
                    result.PasswordAllow = Convert.ToInt32(xmlNode6.InnerText);
                }
                System.Xml.XmlNode xmlNode7 = xmlDocument.SelectSingleNode("//password");
                if (xmlNode7 != null)
                {
                    result.Password = xmlNode7.InnerText;
                }
                System.Xml.XmlNode xmlNode8 = xmlDocument.SelectSingleNode("//startMode");
                if (xmlNode8 != null)
                {
                    result.StartMode = Convert.ToInt32(xmlNode8.InnerText);
                }
                System.Xml.XmlNode xmlNode9 = xmlDocument.SelectSingleNode("//startDelay");
                if (xmlNode9 != null)
                {
                    result.StartDelay = xmlNode9.InnerText;
                }
                System.Xml.XmlNode xmlNode10 = xmlDocument.SelectSingleNode("//startTime");
                if (xmlNode10 != null)
                {
                    result.StartTime = Convert.ToDateTime(xmlNode10.InnerText);
                }
                System.Xml.XmlNode xmlNode11 = xmlDocument.SelectSingleNode("//multipleStartAllow");
                if (xmlNode11 != null)
                {
                    result.MultipleStartAllow = Convert.ToInt32(xmlNode11.InnerText);
                }
                System.Xml.XmlNode xmlNode12 = xmlDocument.SelectSingleNode("//pauseAllow");
                if (xmlNode12 != null)
                {
                    result.PauseAllow = Convert.ToInt32(xmlNode12.InnerText);
                }
                System.Xml.XmlNode xmlNode13 = xmlDocument.SelectSingleNode("//temporaryPDF");
                if (xmlNode13 != null)
                {
                    result.TemporaryPDF = Convert.ToInt32(xmlNode13.InnerText);
                }
                System.Xml.XmlNode xmlNode14 = xmlDocument.SelectSingleNode("//timeZone");
                if (xmlNode14 != null)
                {
                    result.TimeZone = xmlNode14.InnerText;
                }
                System.Xml.XmlNode xmlNode15 = xmlDocument.SelectSingleNode("//displayTime");
                if (xmlNode15 != null)
                {
                    result.DisplayTime = Convert.ToInt32(xmlNode15.InnerText);
                }
                System.Xml.XmlNode xmlNode16 = xmlDocument.SelectSingleNode("//stopSet");
                if (xmlNode16 != null)
                {
                    result.StopSet = Convert.ToInt32(xmlNode16.InnerText);
                }
                System.Xml.XmlNode xmlNode17 = xmlDocument.SelectSingleNode("//temeratureUnit");
                if (xmlNode17 != null)
                {
                    result.TemeratureUnit = xmlNode17.InnerText;
                }
                System.Xml.XmlNode xmlNode18 = xmlDocument.SelectSingleNode("//regulate");
                if (xmlNode18 != null)
                {
                    result.Regulate = xmlNode18.InnerText;
                }
                System.Xml.XmlNode xmlNode19 = xmlDocument.SelectSingleNode("//alarmMode");
                if (xmlNode19 != null)
                {
                    result.AlarmMode = Convert.ToInt32(xmlNode19.InnerText);
                }
                System.Xml.XmlNode xmlNode20 = xmlDocument.SelectSingleNode("//alarmValueUp1");
                if (xmlNode20 != null)
                {
                    result.AlarmValueUp1 = xmlNode20.InnerText;
                }
                System.Xml.XmlNode xmlNode21 = xmlDocument.SelectSingleNode("//alarmValueUp2 ");
                if (xmlNode21 != null)
                {
                    result.AlarmValueUp2 = xmlNode21.InnerText;
                }
                System.Xml.XmlNode xmlNode22 = xmlDocument.SelectSingleNode("//alarmValueUp3");
                if (xmlNode22 != null)
                {
                    result.AlarmValueUp3 = xmlNode22.InnerText;
                }
                System.Xml.XmlNode xmlNode23 = xmlDocument.SelectSingleNode("//alarmValueDown1");
                if (xmlNode23 != null)
                {
                    result.AlarmValueDown1 = xmlNode23.InnerText;
                }
                System.Xml.XmlNode xmlNode24 = xmlDocument.SelectSingleNode("//alarmValueDown2");
                if (xmlNode24 != null)
                {
                    result.AlarmValueDown2 = xmlNode24.InnerText;
                }
                System.Xml.XmlNode xmlNode25 = xmlDocument.SelectSingleNode("//alarmTypeUp1");
                if (xmlNode25 != null)
                {
                    result.AlarmTypeUp1 = Convert.ToInt32(xmlNode25.InnerText);
                }
                System.Xml.XmlNode xmlNode26 = xmlDocument.SelectSingleNode("//alarmTypeUp2");
                if (xmlNode26 != null)
                {
                    result.AlarmTypeUp2 = Convert.ToInt32(xmlNode26.InnerText);
                }
                System.Xml.XmlNode xmlNode27 = xmlDocument.SelectSingleNode("//alarmTypeUp3");
                if (xmlNode27 != null)
                {
                    result.AlarmTypeUp3 = Convert.ToInt32(xmlNode27.InnerText);
                }
                System.Xml.XmlNode xmlNode28 = xmlDocument.SelectSingleNode("//alarmTypeDown1");
                if (xmlNode28 != null)
                {
                    result.AlarmTypeDown1 = Convert.ToInt32(xmlNode28.InnerText);
                }
                System.Xml.XmlNode xmlNode29 = xmlDocument.SelectSingleNode("//alarmTypeDown2");
                if (xmlNode29 != null)
                {
                    result.AlarmTypeDown2 = Convert.ToInt32(xmlNode29.InnerText);
                }
                System.Xml.XmlNode xmlNode30 = xmlDocument.SelectSingleNode("//alarmDelayUp1");
                if (xmlNode30 != null)
                {
                    result.AlarmDelayUp1 = xmlNode30.InnerText;
                }
                System.Xml.XmlNode xmlNode31 = xmlDocument.SelectSingleNode("//alarmDelayUp2");
                if (xmlNode31 != null)
                {
                    result.AlarmDelayUp2 = xmlNode31.InnerText;
                }
                System.Xml.XmlNode xmlNode32 = xmlDocument.SelectSingleNode("//alarmDelayUp3");
                if (xmlNode32 != null)
                {
                    result.AlarmDelayUp3 = xmlNode32.InnerText;
                }
                System.Xml.XmlNode xmlNode33 = xmlDocument.SelectSingleNode("//alarmDelayDown1");
                if (xmlNode33 != null)
                {
                    result.AlarmDelayDown1 = xmlNode33.InnerText;
                }
                System.Xml.XmlNode xmlNode34 = xmlDocument.SelectSingleNode("//alarmDelayDown2");
                if (xmlNode34 != null)
                {
                    result.AlarmDelayDown2 = xmlNode34.InnerText;
                }
                System.Xml.XmlNode xmlNode35 = xmlDocument.SelectSingleNode("//alarmCheckH1");
                if (xmlNode35 != null)
                {
                    result.AlarmCheckH1 = xmlNode35.InnerText;
                }
                System.Xml.XmlNode xmlNode36 = xmlDocument.SelectSingleNode("//alarmCheckH2");
                if (xmlNode36 != null)
                {
                    result.AlarmCheckH2 = xmlNode36.InnerText;
                }
                System.Xml.XmlNode xmlNode37 = xmlDocument.SelectSingleNode("//alarmCheckH3");
                if (xmlNode37 != null)
                {
                    result.AlarmCheckH3 = xmlNode37.InnerText;
                }
                System.Xml.XmlNode xmlNode38 = xmlDocument.SelectSingleNode("//alarmCheckL1");
                if (xmlNode38 != null)
                {
                    result.AlarmCheckL1 = xmlNode38.InnerText;
                }
                System.Xml.XmlNode xmlNode39 = xmlDocument.SelectSingleNode("//alarmCheckL2");
                if (xmlNode39 != null)
                {
                    result.AlarmCheckL2 = xmlNode39.InnerText;
                }
                System.Xml.XmlNode xmlNode40 = xmlDocument.SelectSingleNode("//pdfLanguage");
                if (xmlNode40 != null)
                {
                    result.PdfLanguage = Convert.ToInt32(xmlNode40.InnerText);
                }
                result2 = result;
            }
            catch (Exception)
            {
                result2 = null;
            }
            return result2;
        }
    }
}
