/*
 * Converts logger records and configuration objects to and from text files hidden with a
 * repeating-key character XOR. For records, TableToTxt flattens an RC12Parameter into a
 * '#'-separated header line followed by one line per reading. createElt then swaps the temperature
 * unit symbol for a plain token, XORs the text with "elt" and writes it; openElt reverses those
 * steps and passes the text to txtToClass, which rebuilds a typed table through CreateTable and
 * the header fields through RCParamete. For configuration, CreateXML turns an RcCfg into an XML
 * string that codeingEcfg XORs with "ecfg"; decodeEcfg and newRcCfg undo both steps. Parsing a
 * record also writes the shared static members Communal.CurrDicInformation and Communal.TemUnit.
 */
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
    /// <summary>
    /// Holds no state of its own. Every method works only on its arguments, except that record
    /// parsing writes the static Communal members.
    /// </summary>
    internal class DataElt
    {
        public DataElt()
        {
        }

        /// <summary>
        /// Output is one header line and then the data rows. The header's '#'-separated fields are
        /// read back by RCParamete at the same positions: 0 record name, 1 model, 2 a literal
        /// placeholder, 3 serial number, 4 travel number, and so on to 69, with the marks at 70.
        /// Every header field, the last included, ends with '#', and the header is followed by
        /// "\r\n".
        /// </summary>
        private string TableToTxt(RC12Parameter parClass)
        {
            StringBuilder content = new StringBuilder();
            string recordName;
            // The record name is the serial number alone when the travel number is blank or only
            // whitespace, and serial + "_" + travel otherwise; for example "123" and "4" give
            // "123_4".
            if (parClass.TravelNum.Trim() == "")
            {
                recordName = parClass.SerialNum;
            }
            else
            {
                recordName = parClass.SerialNum + "_" + parClass.TravelNum;
            }
            content.Append(recordName + "#");
            content.Append(parClass.Model.Trim() + "#");
            // This fixed placeholder keeps the later fields at their expected positions, and
            // RCParamete reads it back into ProduceCode.
            content.Append("null#");
            content.Append(parClass.SerialNum + "#");
            content.Append(parClass.TravelNum + "#");
            // The description is percent-escaped so that a '#' or a line break typed into it
            // cannot split a field or a line. RCParamete unescapes it after reading.
            content.Append(Uri.EscapeDataString(parClass.TravelDSC.Trim()) + "#");
            content.Append(parClass.StartModeValue + "#");
            content.Append(parClass.StopModeSetValue + "#");
            content.Append(parClass.StopModeActualValue + "#");
            content.Append(parClass.ContinuousWorkValue + "#");
            content.Append(parClass.PauseAllowValue + "#");
            content.Append(parClass.PasswordAllowValue + "#");
            content.Append(parClass.ProbeModeTValue + "#");
            content.Append(parClass.TemType + "#");
            content.Append(parClass.AlarmModeTValue + "#");
            // Array members are written element by element: three entries for each "up" array and
            // two for each "down" array. RCParamete reads back exactly those counts at the
            // matching positions.
            content.Append(parClass.AlarmTypeUpTValue[0] + "#");
            content.Append(parClass.AlarmTypeUpTValue[1] + "#");
            content.Append(parClass.AlarmTypeUpTValue[2] + "#");
            content.Append(parClass.AlarmTypeDownTValue[0] + "#");
            content.Append(parClass.AlarmTypeDownTValue[1] + "#");
            content.Append(parClass.UpLimitT[0] + "#");
            content.Append(parClass.UpLimitT[1] + "#");
            content.Append(parClass.UpLimitT[2] + "#");
            content.Append(parClass.DownLimitT[0] + "#");
            content.Append(parClass.DownLimitT[1] + "#");
            content.Append(parClass.UpDelayAlarmT[0] + "#");
            content.Append(parClass.UpDelayAlarmT[1] + "#");
            content.Append(parClass.UpDelayAlarmT[2] + "#");
            content.Append(parClass.DownDelayAlarmT[0] + "#");
            content.Append(parClass.DownDelayAlarmT[1] + "#");
            content.Append(parClass.TimeZone + "#");
            content.Append(parClass.StateValue + "#");
            content.Append(parClass.DelayTime + "#");
            content.Append(parClass.TimingStart + "#");
            content.Append(parClass.TimingStop + "#");
            content.Append(parClass.Interval + "#");
            content.Append(parClass.Cycle + "#");
            content.Append(parClass.TotalRecord + "#");
            content.Append(parClass.ActualNumber + "#");
            // DateTime values are written in their default ToString form. Reading them back relies
            // on Convert.ToDateTime in RCParamete accepting that same form.
            content.Append(parClass.RecordBeginTime + "#");
            content.Append(parClass.RecordEndTime + "#");
            content.Append(parClass.AlarmEventUp[0] + "#");
            content.Append(parClass.AlarmEventUp[1] + "#");
            content.Append(parClass.AlarmEventUp[2] + "#");
            content.Append(parClass.AlarmEventDown[0] + "#");
            content.Append(parClass.AlarmEventDown[1] + "#");
            content.Append(parClass.TotalTimeUp[0] + "#");
            content.Append(parClass.TotalTimeUp[1] + "#");
            content.Append(parClass.TotalTimeUp[2] + "#");
            content.Append(parClass.TotalTimeDown[0] + "#");
            content.Append(parClass.TotalTimeDown[1] + "#");
            content.Append(parClass.ReasonableTime + "#");
            content.Append(parClass.FirstTiggeredUp[0] + "#");
            content.Append(parClass.FirstTiggeredUp[1] + "#");
            content.Append(parClass.FirstTiggeredUp[2] + "#");
            content.Append(parClass.FirstTiggeredDown[0] + "#");
            content.Append(parClass.FirstTiggeredDown[1] + "#");
            content.Append(parClass.AlarmStatusUp[0] + "#");
            content.Append(parClass.AlarmStatusUp[1] + "#");
            content.Append(parClass.AlarmStatusUp[2] + "#");
            content.Append(parClass.AlarmStatusDown[0] + "#");
            content.Append(parClass.AlarmStatusDown[1] + "#");
            content.Append(parClass.Record_MaxT + "#");
            content.Append(parClass.Record_MinT + "#");
            content.Append(parClass.Record_averageT + "#");
            content.Append(parClass.DT_MaxVTime + "#");
            content.Append(parClass.DT_MinVTime + "#");
            content.Append(parClass.MKT + "#");
            content.Append(parClass.TemporaryPdfValue + "#");
            content.Append(parClass.ElapsedTime + "#");
            // Marks are joined with '%', and the last one is followed by '&' and MarkCount. For
            // example, marks ["x","y"] with MarkCount 2 give "x%y&2". With no marks the field is
            // empty and MarkCount is not written at all.
            StringBuilder marks = new StringBuilder();
            for (int i = 0; i < parClass.MarkRecord.Count; i++)
            {
                if (i < parClass.MarkRecord.Count - 1)
                {
                    marks.Append(parClass.MarkRecord[i] + "%");
                }
                else
                {
                    marks.Append(parClass.MarkRecord[i] + "&" + parClass.MarkCount);
                }
            }
            content.Append(marks.ToString() + "#");
            content.Append("\r\n");
            // Each data row becomes one line of '#'-separated values with no trailing '#'. A table
            // with neither seven nor eight columns writes nothing for the row, but the row
            // separators are still added.
            for (int j = 0; j < parClass.RecordDT.Rows.Count; j++)
            {
                // With seven columns the first value is written twice, so the line still carries
                // eight fields in the order of the eight columns built by CreateTable, which
                // txtToClass fills by position.
                if (parClass.RecordDT.Columns.Count == 7)
                {
                    for (int k = 0; k < parClass.RecordDT.Columns.Count; k++)
                    {
                        if (k == parClass.RecordDT.Columns.Count - 1)
                        {
                            content.Append(parClass.RecordDT.Rows[j][k]);
                        }
                        else if (k == 0)
                        {
                            content.Append(parClass.RecordDT.Rows[j][k] + "#");
                            content.Append(parClass.RecordDT.Rows[j][k] + "#");
                        }
                        else
                        {
                            content.Append(parClass.RecordDT.Rows[j][k] + "#");
                        }
                    }
                }
                else if (parClass.RecordDT.Columns.Count == 8)
                {
                    for (int k = 0; k < parClass.RecordDT.Columns.Count; k++)
                    {
                        if (k == parClass.RecordDT.Columns.Count - 1)
                        {
                            content.Append(parClass.RecordDT.Rows[j][k]);
                        }
                        else
                        {
                            content.Append(parClass.RecordDT.Rows[j][k] + "#");
                        }
                    }
                }
                // The separator goes only between rows, so the text ends without a line break.
                // txtToClass trims the whole text anyway, so a trailing break would not matter.
                if (j < parClass.RecordDT.Rows.Count - 1)
                {
                    content.Append("\r\n");
                }
            }
            return content.ToString();
        }

        /// <summary>
        /// Returns true once the file has been written and false on any exception, including one
        /// raised while building the text or opening the path; no exception leaves this method.
        /// File.CreateText overwrites an existing file and writes UTF-8, the encoding openElt reads
        /// with.
        /// </summary>
        public bool createElt(string Path, RC12Parameter parClass)
        {
            bool result;
            try
            {
                string txt = this.TableToTxt(parClass);
                // Only one unit is ever replaced. If any "°C" appears, every "°C" becomes "sheshi"
                // and any "°F" is left alone; otherwise every "°F" becomes "huashi". openElt
                // applies the same either-or rule in reverse.
                if (txt.IndexOf("°C") >= 0)
                {
                    txt = txt.Replace("°C", "sheshi");
                }
                else
                {
                    txt = txt.Replace("°F", "huashi");
                }
                // The XOR runs after the unit swap, so the degree sign is already gone from the
                // text when it is XORed.
                string encrypted = this.TextEncrypt(txt, "elt");
                StreamWriter writer = File.CreateText(Path);
                writer.Write(encrypted);
                writer.Flush();
                writer.Close();
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parses the file only for its side effects. The RC12Parameter returned by txtToClass is
        /// dropped here; callers find it at index 0 of Communal.CurrDicInformation and the unit in
        /// Communal.TemUnit, both set by RCParamete. Returns false on any exception, such as a
        /// missing file or a field that fails to convert.
        /// </summary>
        public bool openElt(string filePath)
        {
            bool result;
            try
            {
                // UTF-8 matches the encoding File.CreateText used in createElt, so each character
                // comes back as it was written before the XOR is undone.
                StreamReader reader = new StreamReader(filePath, Encoding.UTF8);
                char[] data = reader.ReadToEnd().ToCharArray();
                // XOR with the same key createElt used restores the text, because applying x ^ k
                // twice gives x back.
                string txt = this.TextDecrypt(data, "elt");
                // Mirrors the either-or rule of createElt. If "sheshi" is present, "huashi" is
                // never turned back.
                if (txt.IndexOf("sheshi") >= 0)
                {
                    txt = txt.Replace("sheshi", "°C");
                }
                else
                {
                    txt = txt.Replace("huashi", "°F");
                }
                reader.Close();
                this.txtToClass(txt);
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
            string[] lines = file.Trim().Split(new string[]
            {
                "\r\n"
            }, StringSplitOptions.None);
            // The table comes from CreateTable, so its column order must match the field order of
            // each data line.
            DataTable dataTable = this.CreateTable();
            for (int i = 1; i < lines.Length; i++)
            {
                // Fields split on '#' are placed into columns by position, so the first field goes
                // to num, the second to Id, and so on.
                string[] fields = lines[i].Split(new char[]
                {
                    '#'
                });
                DataRow dataRow = dataTable.NewRow();
                for (int j = 0; j < fields.Length; j++)
                {
                    // Each string is assigned to a typed column, and the DataTable converts it to
                    // Int32, DateTime, Single or Boolean. A value that does not convert throws,
                    // and so does a line with more than eight fields, because the column index
                    // runs past the end.
                    dataRow[j] = fields[j];
                }
                // Id is the primary key, so two lines with the same Id make Rows.Add throw, and
                // the whole parse fails.
                dataTable.Rows.Add(dataRow);
            }
            // The header is parsed last, so the finished table is already available to attach to
            // the result.
            return this.RCParamete(dataTable, lines[0]);
        }

        /// <summary>
        /// Builds the empty eight-column layout for rows read from a record file: num and Id as
        /// Int32, Time as DateTime, Temp and Hum as Single that may be null, and Mark, Pause and
        /// Stop as Boolean. Column order matters because txtToClass fills the columns by position.
        /// </summary>
        public DataTable CreateTable()
        {
            DataTable dataTable = new DataTable();
            DataColumn numColumn = new DataColumn();
            numColumn.DataType = Type.GetType("System.Int32");
            numColumn.ColumnName = "num";
            dataTable.Columns.Add(numColumn);
            DataColumn idColumn = new DataColumn();
            idColumn.DataType = Type.GetType("System.Int32");
            idColumn.ColumnName = "Id";
            dataTable.Columns.Add(idColumn);
            DataColumn timeColumn = new DataColumn();
            timeColumn.DataType = Type.GetType("System.DateTime");
            timeColumn.ColumnName = "Time";
            dataTable.Columns.Add(timeColumn);
            DataColumn tempColumn = new DataColumn();
            tempColumn.DataType = Type.GetType("System.Single");
            tempColumn.ColumnName = "Temp";
            tempColumn.AllowDBNull = true;
            dataTable.Columns.Add(tempColumn);
            DataColumn humColumn = new DataColumn();
            humColumn.DataType = Type.GetType("System.Single");
            humColumn.ColumnName = "Hum";
            humColumn.AllowDBNull = true;
            dataTable.Columns.Add(humColumn);
            DataColumn markColumn = new DataColumn();
            markColumn.DataType = Type.GetType("System.Boolean");
            markColumn.ColumnName = "Mark";
            dataTable.Columns.Add(markColumn);
            DataColumn pauseColumn = new DataColumn();
            pauseColumn.DataType = Type.GetType("System.Boolean");
            pauseColumn.ColumnName = "Pause";
            dataTable.Columns.Add(pauseColumn);
            DataColumn stopColumn = new DataColumn();
            stopColumn.DataType = Type.GetType("System.Boolean");
            stopColumn.ColumnName = "Stop";
            dataTable.Columns.Add(stopColumn);
            // Making Id the primary key rejects duplicate Ids and lets rows be found by Id.
            dataTable.PrimaryKey = new DataColumn[]
            {
                idColumn
            };
            return dataTable;
        }

        /// <summary>
        /// Reads the header by fixed position, each index matching the order TableToTxt writes;
        /// field 0, the record name, is skipped. A header with fewer than 70 fields raises
        /// IndexOutOfRangeException, and a field that fails Convert raises as well. The catch only
        /// rethrows, so the caller sees the original exception.
        /// </summary>
        private RC12Parameter RCParamete(DataTable DT, string header)
        {
            RC12Parameter par = new RC12Parameter();
            RC12Parameter result;
            try
            {
                string[] fields = header.Split(new char[]
                {
                    '#'
                });
                // Cleared before any parsing, so a failure leaves it empty rather than holding the
                // previously loaded record.
                Communal.CurrDicInformation.Clear();
                par.Model = fields[1].Trim();
                par.ProduceCode = fields[2].Trim();
                par.SerialNum = fields[3].Trim();
                par.TravelNum = fields[4].Trim();
                par.TravelDSC = fields[5].Trim();
                // Undoes the percent-escaping applied by TableToTxt, after the field has been
                // trimmed.
                par.TravelDSC = Uri.UnescapeDataString(par.TravelDSC);
                par.StartModeValue = Convert.ToInt32(fields[6].Trim());
                par.StopModeSetValue = Convert.ToInt32(fields[7]);
                par.StopModeActualValue = Convert.ToInt32(fields[8]);
                par.ContinuousWorkValue = Convert.ToInt32(fields[9]);
                par.PauseAllowValue = Convert.ToInt32(fields[10]);
                par.PasswordAllowValue = Convert.ToInt32(fields[11]);
                par.ProbeModeTValue = Convert.ToInt32(fields[12]);
                par.TemType = fields[13].Trim();
                // The unit is also published to the shared Communal.TemUnit. This happens partway
                // through the parse, so a later failure still leaves the new unit in place.
                Communal.TemUnit = fields[13].Trim();
                par.AlarmModeTValue = Convert.ToInt32(fields[14].Trim());
                par.AlarmTypeUpTValue[0] = Convert.ToInt32(fields[15].Trim());
                par.AlarmTypeUpTValue[1] = Convert.ToInt32(fields[16].Trim());
                par.AlarmTypeUpTValue[2] = Convert.ToInt32(fields[17].Trim());
                par.AlarmTypeDownTValue[0] = Convert.ToInt32(fields[18].Trim());
                par.AlarmTypeDownTValue[1] = Convert.ToInt32(fields[19].Trim());
                par.UpLimitT[0] = Convert.ToSingle(fields[20].Trim());
                par.UpLimitT[1] = Convert.ToSingle(fields[21].Trim());
                par.UpLimitT[2] = Convert.ToSingle(fields[22].Trim());
                par.DownLimitT[0] = Convert.ToSingle(fields[23].Trim());
                par.DownLimitT[1] = Convert.ToSingle(fields[24].Trim());
                par.UpDelayAlarmT[0] = Convert.ToInt32(fields[25].Trim());
                par.UpDelayAlarmT[1] = Convert.ToInt32(fields[26].Trim());
                par.UpDelayAlarmT[2] = Convert.ToInt32(fields[27].Trim());
                par.DownDelayAlarmT[0] = Convert.ToInt32(fields[28].Trim());
                par.DownDelayAlarmT[1] = Convert.ToInt32(fields[29].Trim());
                par.TimeZone = fields[30].Trim();
                par.StateValue = Convert.ToInt32(fields[31].Trim());
                par.DelayTime = Convert.ToInt32(fields[32].Trim());
                // Dates are parsed with Convert.ToDateTime, so they must be in a form it accepts,
                // such as the default DateTime text written by TableToTxt.
                par.TimingStart = Convert.ToDateTime(fields[33].Trim());
                par.TimingStop = Convert.ToDateTime(fields[34].Trim());
                par.Interval = Convert.ToInt32(fields[35].Trim());
                par.Cycle = Convert.ToInt32(fields[36].Trim());
                par.TotalRecord = Convert.ToInt32(fields[37].Trim());
                par.ActualNumber = Convert.ToInt32(fields[38].Trim());
                par.RecordBeginTime = Convert.ToDateTime(fields[39].Trim());
                par.RecordEndTime = Convert.ToDateTime(fields[40].Trim());
                par.AlarmEventUp[0] = Convert.ToInt32(fields[41].Trim());
                par.AlarmEventUp[1] = Convert.ToInt32(fields[42].Trim());
                par.AlarmEventUp[2] = Convert.ToInt32(fields[43].Trim());
                par.AlarmEventDown[0] = Convert.ToInt32(fields[44].Trim());
                par.AlarmEventDown[1] = Convert.ToInt32(fields[45].Trim());
                par.TotalTimeUp[0] = fields[46].Trim();
                par.TotalTimeUp[1] = fields[47].Trim();
                par.TotalTimeUp[2] = fields[48].Trim();
                par.TotalTimeDown[0] = fields[49].Trim();
                par.TotalTimeDown[1] = fields[50].Trim();
                par.ReasonableTime = fields[51].Trim();
                par.FirstTiggeredUp[0] = fields[52].Trim();
                par.FirstTiggeredUp[1] = fields[53].Trim();
                par.FirstTiggeredUp[2] = fields[54].Trim();
                par.FirstTiggeredDown[0] = fields[55].Trim();
                par.FirstTiggeredDown[1] = fields[56].Trim();
                par.AlarmStatusUp[0] = fields[57].Trim();
                par.AlarmStatusUp[1] = fields[58].Trim();
                par.AlarmStatusUp[2] = fields[59].Trim();
                par.AlarmStatusDown[0] = fields[60].Trim();
                par.AlarmStatusDown[1] = fields[61].Trim();
                par.Record_MaxT = Convert.ToSingle(fields[62].Trim());
                par.Record_MinT = Convert.ToSingle(fields[63].Trim());
                par.Record_averageT = Convert.ToSingle(fields[64].Trim());
                par.DT_MaxVTime = Convert.ToDateTime(fields[65].Trim());
                par.DT_MinVTime = Convert.ToDateTime(fields[66].Trim());
                par.MKT = Convert.ToSingle(fields[67].Trim());
                par.TemporaryPdfValue = Convert.ToInt32(fields[68].Trim());
                par.ElapsedTime = fields[69].Trim();
                // The marks field is optional. A header with exactly 70 fields gives an empty
                // string, so no marks are added and MarkCount keeps its default.
                string markText = fields.Length > 70 ? fields[70].Trim() : string.Empty;
                StringBuilder mark = new StringBuilder();
                // Scans the marks one character at a time. A '%' closes a mark, and an '&' closes
                // the last mark and treats the rest of the text as MarkCount. For example, "x%y&2"
                // adds "x", then "y", then sets MarkCount to 2 and stops.
                for (int i = 0; i < markText.Length; i++)
                {
                    string part = markText.Substring(i, 1);
                    if (part == "%")
                    {
                        par.MarkRecord.Add(mark.ToString());
                        mark.Clear();
                    }
                    else
                    {
                        if (part == "&")
                        {
                            par.MarkRecord.Add(mark.ToString());
                            mark.Clear();
                            part = markText.Substring(i + 1, markText.Length - i - 1);
                            // An '&' at the very end adds the last mark but leaves MarkCount
                            // unchanged. Text with no '&' at all drops whatever follows the last
                            // '%', since only the separators add marks.
                            if (part != string.Empty)
                            {
                                par.MarkCount = Convert.ToInt32(part);
                            }
                            break;
                        }
                        else
                        {
                            mark.Append(part);
                        }
                    }
                }
                // The table is attached before ComputePar runs on it. The finished object is then
                // stored at index 0 of Communal.CurrDicInformation, where callers of openElt read
                // it.
                par.RecordDT = DT;
                par.ComputePar(DT);
                Communal.CurrDicInformation[0] = par;
                result = par;
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// XORs each character with the key character at the same position modulo the key length.
        /// With "elt", for example, index 4 uses key[1] and index 6 uses key[0]. The output has the
        /// same length as the input, and TextDecrypt with the same key restores it.
        /// </summary>
        private string TextEncrypt(string content, string secretKey)
        {
            char[] chars = content.ToCharArray();
            char[] key = secretKey.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] ^= key[i % key.Length];
            }
            return new string(chars);
        }

        /// <summary>
        /// Performs the same XOR as TextEncrypt but works in place, so the caller's array is
        /// changed. Both callers pass a fresh array taken from ReadToEnd.
        /// </summary>
        private string TextDecrypt(char[] data, string secretKey)
        {
            char[] key = secretKey.ToCharArray();
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= key[i % key.Length];
            }
            return new string(data);
        }

        /// <summary>
        /// Has no try/catch, so a failure in CreateXML or while writing the file propagates to the
        /// caller. The method therefore returns true only when the file was written.
        /// </summary>
        public bool codeingEcfg(string path, RcCfg rcCfg)
        {
            string xml = this.CreateXML(rcCfg);
            string encrypted = this.TextEncrypt(xml, "ecfg");
            StreamWriter writer = File.CreateText(path);
            writer.Write(encrypted);
            writer.Flush();
            writer.Close();
            return true;
        }

        /// <summary>
        /// Builds a document with a gb2312 declaration and a root Parameter element that holds one
        /// child element per RcCfg setting, each with its value as text. newRcCfg finds these
        /// elements by name, so renaming one here needs the same change there.
        /// </summary>
        public string CreateXML(RcCfg rcCfg)
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            System.Xml.XmlText text;
            System.Xml.XmlNode declaration = xmlDocument.CreateXmlDeclaration("1.0", "gb2312", null);
            xmlDocument.AppendChild(declaration);
            System.Xml.XmlElement parameterElement = xmlDocument.CreateElement("Parameter");
            text = xmlDocument.CreateTextNode("");
            parameterElement.AppendChild(text);
            xmlDocument.AppendChild(parameterElement);
            System.Xml.XmlElement travelIDElement = xmlDocument.CreateElement("", "travelID", "");
            text = xmlDocument.CreateTextNode(rcCfg.TravelID);
            travelIDElement.AppendChild(text);
            // ChildNodes[1] is the Parameter element only because the declaration was appended
            // first, at index 0. Adding any other document-level node before the root would shift
            // this index.
            xmlDocument.ChildNodes[1].AppendChild(travelIDElement);
            System.Xml.XmlElement travelDSCElement = xmlDocument.CreateElement("", "travelDSC", "");
            text = xmlDocument.CreateTextNode(rcCfg.TravelDSC);
            travelDSCElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(travelDSCElement);
            System.Xml.XmlElement intervalElement = xmlDocument.CreateElement("", "interval", "");
            // Values are stored with their ToString text and converted back in newRcCfg. The
            // numeric ones go through Convert.ToInt32, so they must stay plain integers.
            text = xmlDocument.CreateTextNode(rcCfg.Interval.ToString());
            intervalElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(intervalElement);
            System.Xml.XmlElement probeTypeElement = xmlDocument.CreateElement("", "probeType", "");
            text = xmlDocument.CreateTextNode(rcCfg.ProbeType.ToString());
            probeTypeElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(probeTypeElement);
            System.Xml.XmlElement passwordAllowElement = xmlDocument.CreateElement("", "passwordAllow", "");
            text = xmlDocument.CreateTextNode(rcCfg.PasswordAllow.ToString());
            passwordAllowElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(passwordAllowElement);
            System.Xml.XmlElement passwordElement = xmlDocument.CreateElement("", "password", "");
            text = xmlDocument.CreateTextNode(rcCfg.Password);
            passwordElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(passwordElement);
            System.Xml.XmlElement startModeElement = xmlDocument.CreateElement("", "startMode", "");
            text = xmlDocument.CreateTextNode(rcCfg.StartMode.ToString());
            startModeElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(startModeElement);
            System.Xml.XmlElement startDelayElement = xmlDocument.CreateElement("startDelay");
            text = xmlDocument.CreateTextNode(rcCfg.StartDelay.ToString());
            startDelayElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(startDelayElement);
            System.Xml.XmlElement startTimeElement = xmlDocument.CreateElement("", "startTime", "");
            // A fixed format writes the start time the same way under any culture; newRcCfg reads
            // it back with Convert.ToDateTime.
            text = xmlDocument.CreateTextNode(rcCfg.StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
            startTimeElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(startTimeElement);
            System.Xml.XmlElement multipleStartAllowElement = xmlDocument.CreateElement("", "multipleStartAllow", "");
            text = xmlDocument.CreateTextNode(rcCfg.MultipleStartAllow.ToString());
            multipleStartAllowElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(multipleStartAllowElement);
            System.Xml.XmlElement pauseAllowElement = xmlDocument.CreateElement("", "pauseAllow", "");
            text = xmlDocument.CreateTextNode(rcCfg.PauseAllow.ToString());
            pauseAllowElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(pauseAllowElement);
            System.Xml.XmlElement temporaryPDFElement = xmlDocument.CreateElement("", "temporaryPDF", "");
            text = xmlDocument.CreateTextNode(rcCfg.TemporaryPDF.ToString());
            temporaryPDFElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(temporaryPDFElement);
            System.Xml.XmlElement timeZoneElement = xmlDocument.CreateElement("", "timeZone", "");
            text = xmlDocument.CreateTextNode(rcCfg.TimeZone);
            timeZoneElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(timeZoneElement);
            System.Xml.XmlElement displayTimeElement = xmlDocument.CreateElement("", "displayTime", "");
            text = xmlDocument.CreateTextNode(rcCfg.DisplayTime.ToString());
            displayTimeElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(displayTimeElement);
            System.Xml.XmlElement stopSetElement = xmlDocument.CreateElement("", "stopSet", "");
            text = xmlDocument.CreateTextNode(rcCfg.StopSet.ToString());
            stopSetElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(stopSetElement);
            System.Xml.XmlElement temeratureUnitElement = xmlDocument.CreateElement("", "temeratureUnit", "");
            text = xmlDocument.CreateTextNode(rcCfg.TemeratureUnit);
            temeratureUnitElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(temeratureUnitElement);
            System.Xml.XmlElement regulateElement = xmlDocument.CreateElement("", "regulate", "");
            text = xmlDocument.CreateTextNode(rcCfg.Regulate);
            regulateElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(regulateElement);
            System.Xml.XmlElement alarmModeElement = xmlDocument.CreateElement("", "alarmMode", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmMode.ToString());
            alarmModeElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmModeElement);
            System.Xml.XmlElement alarmValueUp1Element = xmlDocument.CreateElement("", "alarmValueUp1", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmValueUp1);
            alarmValueUp1Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmValueUp1Element);
            System.Xml.XmlElement alarmValueUp2Element = xmlDocument.CreateElement("", "alarmValueUp2", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmValueUp2);
            alarmValueUp2Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmValueUp2Element);
            System.Xml.XmlElement alarmValueUp3Element = xmlDocument.CreateElement("", "alarmValueUp3", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmValueUp3);
            alarmValueUp3Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmValueUp3Element);
            System.Xml.XmlElement alarmValueDown1Element = xmlDocument.CreateElement("", "alarmValueDown1", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmValueDown1);
            alarmValueDown1Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmValueDown1Element);
            System.Xml.XmlElement alarmValueDown2Element = xmlDocument.CreateElement("", "alarmValueDown2", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmValueDown2);
            alarmValueDown2Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmValueDown2Element);
            System.Xml.XmlElement alarmTypeUp1Element = xmlDocument.CreateElement("", "alarmTypeUp1", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmTypeUp1.ToString());
            alarmTypeUp1Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmTypeUp1Element);
            System.Xml.XmlElement alarmTypeUp2Element = xmlDocument.CreateElement("", "alarmTypeUp2", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmTypeUp2.ToString());
            alarmTypeUp2Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmTypeUp2Element);
            System.Xml.XmlElement alarmTypeUp3Element = xmlDocument.CreateElement("", "alarmTypeUp3", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmTypeUp3.ToString());
            alarmTypeUp3Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmTypeUp3Element);
            System.Xml.XmlElement alarmTypeDown1Element = xmlDocument.CreateElement("", "alarmTypeDown1", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmTypeDown1.ToString());
            alarmTypeDown1Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmTypeDown1Element);
            System.Xml.XmlElement alarmTypeDown2Element = xmlDocument.CreateElement("", "alarmTypeDown2", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmTypeDown2.ToString());
            alarmTypeDown2Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmTypeDown2Element);
            System.Xml.XmlElement alarmDelayUp1Element = xmlDocument.CreateElement("", "alarmDelayUp1", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmDelayUp1);
            alarmDelayUp1Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmDelayUp1Element);
            System.Xml.XmlElement alarmDelayUp2Element = xmlDocument.CreateElement("", "alarmDelayUp2", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmDelayUp2);
            alarmDelayUp2Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmDelayUp2Element);
            System.Xml.XmlElement alarmDelayUp3Element = xmlDocument.CreateElement("", "alarmDelayUp3", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmDelayUp3);
            alarmDelayUp3Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmDelayUp3Element);
            System.Xml.XmlElement alarmDelayDown1Element = xmlDocument.CreateElement("", "alarmDelayDown1", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmDelayDown1);
            alarmDelayDown1Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmDelayDown1Element);
            System.Xml.XmlElement alarmDelayDown2Element = xmlDocument.CreateElement("", "alarmDelayDown2", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmDelayDown2);
            alarmDelayDown2Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmDelayDown2Element);
            System.Xml.XmlElement alarmCheckH1Element = xmlDocument.CreateElement("", "alarmCheckH1", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmCheckH1);
            alarmCheckH1Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmCheckH1Element);
            System.Xml.XmlElement alarmCheckH2Element = xmlDocument.CreateElement("", "alarmCheckH2", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmCheckH2);
            alarmCheckH2Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmCheckH2Element);
            System.Xml.XmlElement alarmCheckH3Element = xmlDocument.CreateElement("", "alarmCheckH3", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmCheckH3);
            alarmCheckH3Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmCheckH3Element);
            System.Xml.XmlElement alarmCheckL1Element = xmlDocument.CreateElement("", "alarmCheckL1", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmCheckL1);
            alarmCheckL1Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmCheckL1Element);
            System.Xml.XmlElement alarmCheckL2Element = xmlDocument.CreateElement("", "alarmCheckL2", "");
            text = xmlDocument.CreateTextNode(rcCfg.AlarmCheckL2);
            alarmCheckL2Element.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(alarmCheckL2Element);
            System.Xml.XmlElement pdfLanguageElement = xmlDocument.CreateElement("", "pdfLanguage", "");
            text = xmlDocument.CreateTextNode(rcCfg.PdfLanguage.ToString());
            pdfLanguageElement.AppendChild(text);
            xmlDocument.ChildNodes[1].AppendChild(pdfLanguageElement);
            // The document's InnerXml includes the declaration and the root, with no indentation
            // or line breaks between elements.
            return xmlDocument.InnerXml;
        }

        /// <summary>
        /// Reads the whole file as gb2312, XORs it with "ecfg" and parses the result. Any exception
        /// while reading or decoding returns null, and newRcCfg also returns null on bad XML, so
        /// callers must check for null.
        /// </summary>
        public RcCfg decodeEcfg(string path)
        {
            RcCfg result;
            try
            {
                StreamReader reader = new StreamReader(path, Encoding.GetEncoding("gb2312"));
                char[] data = reader.ReadToEnd().ToCharArray();
                string xmlStr = this.TextDecrypt(data, "ecfg");
                reader.Close();
                result = this.newRcCfg(xmlStr);
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Copies each element found into the matching RcCfg member. A missing element leaves that
        /// member at its RcCfg default, but any element whose text fails Convert, or XML that fails
        /// to load, makes the whole result null.
        /// </summary>
        private RcCfg newRcCfg(string xmlStr)
        {
            RcCfg result = new RcCfg();
            try
            {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // With no resolver set, LoadXml does not fetch external DTDs or entities
                // referenced by the text.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xmlStr);
                // "//" matches the element at any depth, and SelectSingleNode returns the first
                // match in document order, or null if there is none.
                System.Xml.XmlNode travelIDNode = xmlDocument.SelectSingleNode("//travelID ");
                if (travelIDNode != null)
                {
                    result.TravelID = travelIDNode.InnerText;
                }
                System.Xml.XmlNode travelDSCNode = xmlDocument.SelectSingleNode("//travelDSC ");
                if (travelDSCNode != null)
                {
                    result.TravelDSC = travelDSCNode.InnerText;
                }
                System.Xml.XmlNode intervalNode = xmlDocument.SelectSingleNode("//interval");
                if (intervalNode != null)
                {
                    // Interval, StartDelay and the alarm values, delays and checks are kept as raw
                    // text, so no conversion can fail for them here.
                    result.Interval = intervalNode.InnerText;
                }
                System.Xml.XmlNode probeTypeNode = xmlDocument.SelectSingleNode("//probeType");
                if (probeTypeNode != null)
                {
                    result.ProbeType = Convert.ToInt32(probeTypeNode.InnerText);
                }
                System.Xml.XmlNode passwordAllowNode = xmlDocument.SelectSingleNode("//passwordAllow");
                if (passwordAllowNode != null)
                {
                    result.PasswordAllow = Convert.ToInt32(passwordAllowNode.InnerText);
                }
                System.Xml.XmlNode passwordNode = xmlDocument.SelectSingleNode("//password");
                if (passwordNode != null)
                {
                    result.Password = passwordNode.InnerText;
                }
                System.Xml.XmlNode startModeNode = xmlDocument.SelectSingleNode("//startMode");
                if (startModeNode != null)
                {
                    result.StartMode = Convert.ToInt32(startModeNode.InnerText);
                }
                System.Xml.XmlNode startDelayNode = xmlDocument.SelectSingleNode("//startDelay");
                if (startDelayNode != null)
                {
                    result.StartDelay = startDelayNode.InnerText;
                }
                System.Xml.XmlNode startTimeNode = xmlDocument.SelectSingleNode("//startTime");
                if (startTimeNode != null)
                {
                    // Accepts the "yyyy-MM-dd HH:mm:ss" text written by CreateXML; text in any
                    // form Convert.ToDateTime rejects makes the whole result null.
                    result.StartTime = Convert.ToDateTime(startTimeNode.InnerText);
                }
                System.Xml.XmlNode multipleStartAllowNode = xmlDocument.SelectSingleNode("//multipleStartAllow");
                if (multipleStartAllowNode != null)
                {
                    result.MultipleStartAllow = Convert.ToInt32(multipleStartAllowNode.InnerText);
                }
                System.Xml.XmlNode pauseAllowNode = xmlDocument.SelectSingleNode("//pauseAllow");
                if (pauseAllowNode != null)
                {
                    result.PauseAllow = Convert.ToInt32(pauseAllowNode.InnerText);
                }
                System.Xml.XmlNode temporaryPDFNode = xmlDocument.SelectSingleNode("//temporaryPDF");
                if (temporaryPDFNode != null)
                {
                    result.TemporaryPDF = Convert.ToInt32(temporaryPDFNode.InnerText);
                }
                System.Xml.XmlNode timeZoneNode = xmlDocument.SelectSingleNode("//timeZone");
                if (timeZoneNode != null)
                {
                    result.TimeZone = timeZoneNode.InnerText;
                }
                System.Xml.XmlNode displayTimeNode = xmlDocument.SelectSingleNode("//displayTime");
                if (displayTimeNode != null)
                {
                    result.DisplayTime = Convert.ToInt32(displayTimeNode.InnerText);
                }
                System.Xml.XmlNode stopSetNode = xmlDocument.SelectSingleNode("//stopSet");
                if (stopSetNode != null)
                {
                    result.StopSet = Convert.ToInt32(stopSetNode.InnerText);
                }
                System.Xml.XmlNode temeratureUnitNode = xmlDocument.SelectSingleNode("//temeratureUnit");
                if (temeratureUnitNode != null)
                {
                    result.TemeratureUnit = temeratureUnitNode.InnerText;
                }
                System.Xml.XmlNode regulateNode = xmlDocument.SelectSingleNode("//regulate");
                if (regulateNode != null)
                {
                    result.Regulate = regulateNode.InnerText;
                }
                System.Xml.XmlNode alarmModeNode = xmlDocument.SelectSingleNode("//alarmMode");
                if (alarmModeNode != null)
                {
                    result.AlarmMode = Convert.ToInt32(alarmModeNode.InnerText);
                }
                System.Xml.XmlNode alarmValueUp1Node = xmlDocument.SelectSingleNode("//alarmValueUp1");
                if (alarmValueUp1Node != null)
                {
                    result.AlarmValueUp1 = alarmValueUp1Node.InnerText;
                }
                System.Xml.XmlNode alarmValueUp2Node = xmlDocument.SelectSingleNode("//alarmValueUp2 ");
                if (alarmValueUp2Node != null)
                {
                    result.AlarmValueUp2 = alarmValueUp2Node.InnerText;
                }
                System.Xml.XmlNode alarmValueUp3Node = xmlDocument.SelectSingleNode("//alarmValueUp3");
                if (alarmValueUp3Node != null)
                {
                    result.AlarmValueUp3 = alarmValueUp3Node.InnerText;
                }
                System.Xml.XmlNode alarmValueDown1Node = xmlDocument.SelectSingleNode("//alarmValueDown1");
                if (alarmValueDown1Node != null)
                {
                    result.AlarmValueDown1 = alarmValueDown1Node.InnerText;
                }
                System.Xml.XmlNode alarmValueDown2Node = xmlDocument.SelectSingleNode("//alarmValueDown2");
                if (alarmValueDown2Node != null)
                {
                    result.AlarmValueDown2 = alarmValueDown2Node.InnerText;
                }
                System.Xml.XmlNode alarmTypeUp1Node = xmlDocument.SelectSingleNode("//alarmTypeUp1");
                if (alarmTypeUp1Node != null)
                {
                    result.AlarmTypeUp1 = Convert.ToInt32(alarmTypeUp1Node.InnerText);
                }
                System.Xml.XmlNode alarmTypeUp2Node = xmlDocument.SelectSingleNode("//alarmTypeUp2");
                if (alarmTypeUp2Node != null)
                {
                    result.AlarmTypeUp2 = Convert.ToInt32(alarmTypeUp2Node.InnerText);
                }
                System.Xml.XmlNode alarmTypeUp3Node = xmlDocument.SelectSingleNode("//alarmTypeUp3");
                if (alarmTypeUp3Node != null)
                {
                    result.AlarmTypeUp3 = Convert.ToInt32(alarmTypeUp3Node.InnerText);
                }
                System.Xml.XmlNode alarmTypeDown1Node = xmlDocument.SelectSingleNode("//alarmTypeDown1");
                if (alarmTypeDown1Node != null)
                {
                    result.AlarmTypeDown1 = Convert.ToInt32(alarmTypeDown1Node.InnerText);
                }
                System.Xml.XmlNode alarmTypeDown2Node = xmlDocument.SelectSingleNode("//alarmTypeDown2");
                if (alarmTypeDown2Node != null)
                {
                    result.AlarmTypeDown2 = Convert.ToInt32(alarmTypeDown2Node.InnerText);
                }
                System.Xml.XmlNode alarmDelayUp1Node = xmlDocument.SelectSingleNode("//alarmDelayUp1");
                if (alarmDelayUp1Node != null)
                {
                    result.AlarmDelayUp1 = alarmDelayUp1Node.InnerText;
                }
                System.Xml.XmlNode alarmDelayUp2Node = xmlDocument.SelectSingleNode("//alarmDelayUp2");
                if (alarmDelayUp2Node != null)
                {
                    result.AlarmDelayUp2 = alarmDelayUp2Node.InnerText;
                }
                System.Xml.XmlNode alarmDelayUp3Node = xmlDocument.SelectSingleNode("//alarmDelayUp3");
                if (alarmDelayUp3Node != null)
                {
                    result.AlarmDelayUp3 = alarmDelayUp3Node.InnerText;
                }
                System.Xml.XmlNode alarmDelayDown1Node = xmlDocument.SelectSingleNode("//alarmDelayDown1");
                if (alarmDelayDown1Node != null)
                {
                    result.AlarmDelayDown1 = alarmDelayDown1Node.InnerText;
                }
                System.Xml.XmlNode alarmDelayDown2Node = xmlDocument.SelectSingleNode("//alarmDelayDown2");
                if (alarmDelayDown2Node != null)
                {
                    result.AlarmDelayDown2 = alarmDelayDown2Node.InnerText;
                }
                System.Xml.XmlNode alarmCheckH1Node = xmlDocument.SelectSingleNode("//alarmCheckH1");
                if (alarmCheckH1Node != null)
                {
                    result.AlarmCheckH1 = alarmCheckH1Node.InnerText;
                }
                System.Xml.XmlNode alarmCheckH2Node = xmlDocument.SelectSingleNode("//alarmCheckH2");
                if (alarmCheckH2Node != null)
                {
                    result.AlarmCheckH2 = alarmCheckH2Node.InnerText;
                }
                System.Xml.XmlNode alarmCheckH3Node = xmlDocument.SelectSingleNode("//alarmCheckH3");
                if (alarmCheckH3Node != null)
                {
                    result.AlarmCheckH3 = alarmCheckH3Node.InnerText;
                }
                System.Xml.XmlNode alarmCheckL1Node = xmlDocument.SelectSingleNode("//alarmCheckL1");
                if (alarmCheckL1Node != null)
                {
                    result.AlarmCheckL1 = alarmCheckL1Node.InnerText;
                }
                System.Xml.XmlNode alarmCheckL2Node = xmlDocument.SelectSingleNode("//alarmCheckL2");
                if (alarmCheckL2Node != null)
                {
                    result.AlarmCheckL2 = alarmCheckL2Node.InnerText;
                }
                // pdfLanguage is the last element CreateXML writes. Like the other numeric
                // settings it must hold integer text, or the catch below returns null for the
                // whole configuration.
                System.Xml.XmlNode pdfLanguageNode = xmlDocument.SelectSingleNode("//pdfLanguage");
                if (pdfLanguageNode != null)
                {
                    result.PdfLanguage = Convert.ToInt32(pdfLanguageNode.InnerText);
                }
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }
    }
}
