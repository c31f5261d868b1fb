/*
 * Writes a phone list or an event table to a delimited text file. Both methods follow the same
 * path: they create the target directory if needed, pick the separator from the format (";" for
 * CSV, tab for TSV, empty for any other value), overwrite the file, write one header row of
 * localized column titles, then write one line per item.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TelnoZo.GSMCommCore.Protocol;
using TelnoZo.GSMCommander.Device.Database;
using TelnoZo.GSMCommander.Localization;
using System.Text;

namespace TelnoZo.GSMCommander
{
    /// <summary>
    /// Nástroj pro práci s CSV soubory.
    /// </summary>
    public class XSVHandler
    {
        public static void SavePhones(string path, EFileFormat format, System.Collections.ArrayList list)
        {
            string dirname = Path.GetDirectoryName(path);
            string d = String.Empty;

            // test if directory exists, create it if not
            if (Directory.Exists(dirname) == false)
            {
                Directory.CreateDirectory(dirname);
            }

            switch (format)
            {
                case EFileFormat.CSV:
                    d = ";";
                    break;
                case EFileFormat.TSV:
                    d = "\t";
                    break;
                default:
                    break;
            }

            // Passing false overwrites any existing file rather than appending. Encoding.Default
            // is the system's default code page.
            using (StreamWriter sw = new StreamWriter(path, false, Encoding.Default))
            {
                // The header has ten titles, one for each value written per phone below; each
                // title converts to its active-language string.
                sw.WriteLine(Texts.UCPhoneList.DGHeaders.dgvColPosition + d + Texts.UCPhoneList.DGHeaders.dgvColPhoneNumber + d + Texts.UCPhoneList.DGHeaders.dgvColSurname +
                              d + Texts.UCPhoneList.DGHeaders.dgvColFirstName + d + Texts.UCPhoneList.DGHeaders.dgvColGroupName + d + Texts.UCPhoneList.DGHeaders.dgvColCredit +
                              d + Texts.UCPhoneList.DGHeaders.dgvColPrice1 + d + Texts.UCPhoneList.DGHeaders.dgvColPrice2 + d + Texts.UCPhoneList.DetailPanel.gbValidity + d + Texts.UCPhoneList.DetailPanel.gbPermissions);

                // Each element is cast to PhoneDataItem, so an element of another type throws
                // InvalidCastException.
                foreach (PhoneDataItem phone in list)
                {
                    // Every value, including the last, is followed by the separator, so data lines
                    // end with a trailing separator while the header does not.
                    sw.Write(phone.Position + d);
                    sw.Write(phone.PhoneNumber + d);
                    sw.Write(phone.Surname + d);
                    sw.Write(phone.FirstName + d);
                    sw.Write(phone.Group + d);
                    sw.Write(phone.Credit + d);
                    sw.Write(phone.Price1 + d);
                    sw.Write(phone.Price2 + d);

                    // An unlimited validity is written as "-". Otherwise the date is written in
                    // the current culture's short date format.
                    if (phone.ValidityUnlimited)
                        sw.Write("-" + d);
                    else
                        sw.Write(phone.Validity_DT.ToShortDateString() + d);

                    sw.Write(phone.PermissionsBIN + d);

                    sw.WriteLine();
                }
            }
        }

        /// <summary>
        /// Works like SavePhones, but takes its rows from a DataView.
        /// </summary>
        public static void SaveEvents(string path, EFileFormat format, DataView dv)
        {
            string dirname = Path.GetDirectoryName(path);
            string d = String.Empty;

            // test if directory exists, create it if not
            if (Directory.Exists(dirname) == false)
            {
                Directory.CreateDirectory(dirname);
            }

            switch (format)
            {
                case EFileFormat.CSV:
                    d = ";";
                    break;
                case EFileFormat.TSV:
                    d = "\t";
                    break;
                default:
                    break;
            }

            using (StreamWriter sw = new StreamWriter(path, false, System.Text.Encoding.Default))
            {
                sw.WriteLine(Texts.UCEvents.DGHeaders.dgvColIndex + d + Texts.UCEvents.DGHeaders.dgvColRTC + d + Texts.UCEvents.DGHeaders.dgvColNumber + d + Texts.UCEvents.DGHeaders.dgvColName + d + Texts.UCEvents.DGHeaders.dgvColEventID + d + Texts.UCEvents.DGHeaders.dgvColEventCaption);

                // The rows are written as the view shows them, sorted and filtered; only columns 0
                // to 5 are written.
                foreach (DataRowView dr in dv)
                {
                    // Placeholder {6} is the separator and follows each of the six values. For
                    // CSV, values 1, a, b, c, d, e give "1;a;b;c;d;e;".
                    sw.WriteLine(String.Format("{0}{6}{1}{6}{2}{6}{3}{6}{4}{6}{5}{6}", dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), d));
                }
            }
        }
    }
}
