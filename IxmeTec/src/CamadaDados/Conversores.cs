/*
 * Static helpers that turn text read from the database into times, dates and numbers, and convert
 * between plain text and RTF. Each converter returns a fixed fallback, or the input itself, when
 * its conversion fails.
 */
using System;
using System.Windows.Forms;

namespace CamadaDados
{
    public class Conversores
    {
        /// <summary>
        /// Formats a minute count as H:MM; for example, "135" gives 2:15. Text that is not a number
        /// within Int16 range gives an empty string.
        /// </summary>
        public static string Hora(string campo)
        {
            try
            {
                int iTempoTotal = Convert.ToInt16(campo);

                int iHoras = iTempoTotal / 60;
                int iMinutos = iTempoTotal - iHoras * 60;

                return iHoras + ":" + iMinutos.ToString().PadLeft(2, '0');
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Unparseable text yields 1 January 1900, the same default that LogPrinter and Texto use
        /// for their dates.
        /// </summary>
        public static DateTime Data(string campo)
        {
            try
            {
                return Convert.ToDateTime(campo);
            }
            catch
            {
                return Convert.ToDateTime("1/1/1900");
            }
        }

        public static int Inteiro(string campo)
        {
            try
            {
                return Convert.ToInt32(campo);
            }
            catch
            {
                return 0;
            }
        }

        public static double Double(string campo)
        {
            try
            {
                return Convert.ToDouble(campo);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads HH:MM by position: the first two characters are hours and characters 3–4 are
        /// minutes, so "01:30" gives 90. "1:30" fails on "1:" and gives 0.
        /// </summary>
        public static int Minuto(string campo)
        {
            try
            {
                int iTempoTotal = Convert.ToInt16(campo.Substring(0, 2)) * 60;
                iTempoTotal += Convert.ToInt16(campo.Substring(3, 2));

                return iTempoTotal;

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses a RichTextBox to build the RTF, so it must run where WinForms controls can be
        /// created. The control is disposed on every call.
        /// </summary>
        public static string StrToRTF(string campo)
        {
            RichTextBox rtfTexto = new RichTextBox();

            try
            {
                rtfTexto.Text = campo;

                return rtfTexto.Rtf;
            }
            catch
            {
                return campo;
            }
            finally
            {
                rtfTexto.Dispose();
            }
        }

        /// <summary>
        /// Invalid RTF makes the control throw, and the input comes back unchanged.
        /// </summary>
        public static string RTFToStr(string campo)
        {
            try
            {
                using (RichTextBox rtfTexto = new RichTextBox())
                {
                    rtfTexto.Rtf = campo;

                    return rtfTexto.Text;
                }
            }
            catch
            {
                return campo;
            }
        }
    }
}
