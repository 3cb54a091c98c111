/*
 * Static helpers order two strings as text, integers, date-times, latitudes or longitudes, and
 * return a negative, zero or positive result for sorting. Each compare method puts a fixed value
 * in place of a blank input. The integer, date-time and coordinate compares also do this when
 * parsing fails, so blanks and unreadable entries gather at one end of the order and raise no
 * error. The latitude and longitude entry points only choose the replacement value, then hand off
 * to one shared parser that turns hemisphere-lettered text into signed decimal degrees.
 */
using System;

namespace RensaVio
{
    /// <summary>
    /// The class holds no fields and every member is static, so the methods keep no state and can
    /// be called in any order.
    /// </summary>
    public class Class_CompareLib
    {
        
        /// 文字列の比較を行う
        /// 一方が空文字列の場合は、文字列に「熙」を入れて比較する
        /// <param name="inStringX">比較元データ(X)</param>
        /// <param name="inStringY">比較元データ(Y)</param>
        /// <returns>X=Y 0 X<Y -1 X>Y 1</returns>
        public static int Compare_String(string inStringX, string inStringY)
        {
            // 引数のブランク
            string l_StringX;
            string l_StringY;

            // Only the exact empty string is replaced. A null passes through to String.Compare,
            // which orders null before any string, so the result is negative, zero or positive
            // rather than exactly -1 or 1.
            if (inStringX == "")
            {
                l_StringX = "熙";
            }
            else
            {
                l_StringX = inStringX;
            }

            if (inStringY == "")
            {
                l_StringY = "熙";
            }
            else
            {
                l_StringY = inStringY;
            }
  
            // 比較を行う
            return String.Compare(l_StringX, l_StringY);

        }

        /// 数値の比較を行う
        /// 一方がブランクの場合：２１４７４８３６４７（約２１億）に置き換えて比較する
        /// <param name="inIntegerStrX">比較元データ(X)</param>
        /// <param name="inIntegerStrY">比較元データ(Y)</param>
        /// <returns>X=Y 0 X<Y -1 X>Y 1</returns>
       
        public static int Compare_Integer(string inIntegerStrX, string inIntegerStrY)
        {
            // 引数のブランク
            string l_sX        = inIntegerStrX;
            string l_sY        = inIntegerStrY;
            // Blank and unparsable inputs both become int.MaxValue. In an ascending sort they land
            // after every valid number, and they tie with a real value of 2147483647.
            int l_iChangeValue = 2147483647;
            string l_sChangeValue = "2147483647";

            if (l_sX == "")
            {
                l_sX = l_sChangeValue;
            }
             
            int l_iX;
            try
            {
                // Parse throws on null, on non-numeric text, and on values outside the Int32 range
                // such as "3000000000". The catch maps all of these to the same maximum, so ""
                // against "5" compares 2147483647 with 5 and returns 1.
                l_iX = System.Int32.Parse(l_sX);

            }
            catch
            {
                l_iX = l_iChangeValue;
            }

            if (l_sY == "")
            {
                l_sY = l_sChangeValue;
            }


            int l_iY;
            try
            {
                l_iY = System.Int32.Parse(l_sY);

            }
            catch
            {
                l_iY = l_iChangeValue;
            }

            // A blank or invalid X against a valid Y returns 1, and two blank or invalid inputs
            // return 0.
            return l_iX.CompareTo(l_iY);
        }
  
        /// 日付型のソートを行う
        /// 一方がブランクの場合：３０００年１月１日　００：００：００に置き換えて比較する
        /// <param name="inDateTimeStrX">比較元データ(X)</param>
        /// <param name="inDateTimeStrY">比較元データ(Y)</param>
        /// <returns>X=Y 0 X<Y -1 X>Y 1</returns>
        public static int Compare_DateTime(string inDateTimeStrX, string inDateTimeStrY)
        {
            string l_sX = inDateTimeStrX;
            string l_sY = inDateTimeStrY;
            DateTime l_cDateTimeX;
            DateTime l_cDateTimeY;
            // Year 3000 replaces blank or unparsable dates, which places them after realistic
            // dates in an ascending sort.
            string l_sChangeValue = "3000/01/01 00:00:00";

            // ブランクの場合
            if (l_sX == "")
            {
                l_sX = l_sChangeValue;
            }
            try
            {
                // DateTime.Parse follows the current culture's formats, so the same text can parse
                // differently under other regional settings. A null or a failed parse falls back
                // to the year-3000 value.
                l_cDateTimeX = System.DateTime.Parse(l_sX);

            }
            catch
            {
                l_cDateTimeX = System.DateTime.Parse(l_sChangeValue);
            }

            if (l_sY == "")
            {
                l_sY = l_sChangeValue;
            }

            try
            {
                l_cDateTimeY = System.DateTime.Parse(l_sY);

            }
            catch
            {
                l_cDateTimeY = System.DateTime.Parse(l_sChangeValue);
            }

            // The result is negative, zero or positive as X is earlier than, the same as, or later
            // than Y.
            return System.DateTime.Compare(l_cDateTimeX, l_cDateTimeY);

        }

        /// <summary>
        /// 緯度のソートを行う
        /// </summary>
        /// <param name="inIdoKeidoStrX">比較元データ(X)</param>
        /// <param name="inIdoKeidoStrY">比較元データ(Y)</param>
        /// <returns>X=Y 0 X<Y -1 X>Y 1</returns>
        public static int Compare_Ido(string inIdoKeidoStrX, string inIdoKeidoStrY)
        {
            // 設定
            double l_dNonDoubleValue = -9999.9;
            // -9999.9 is far below any value the parser can build from two-digit degrees, so blank
            // or unlettered latitudes sort first in ascending order.
            return (Compare_IdoKeido(inIdoKeidoStrX, inIdoKeidoStrY, l_dNonDoubleValue));
        }

        /// <summary>
        /// 経度のソートを行う
        /// </summary>
        /// <param name="inIdoKeidoStrX">比較元データ(X)</param>
        /// <param name="inIdoKeidoStrY">比較元データ(Y)</param>
        /// <returns>X=Y 0 X<Y -1 X>Y 1</returns>
        public static int Compare_Keido(string inIdoKeidoStrX, string inIdoKeidoStrY)
        {
            // 設定
            double l_dNonDoubleValue = 9999.9;
            // 9999.9 is above any value the parser can build from three-digit degrees, so blank or
            // unlettered longitudes sort last in ascending order.
            return (Compare_IdoKeido(inIdoKeidoStrX, inIdoKeidoStrY, l_dNonDoubleValue));
        }

        /// 緯度経度の比較を行う
        /// 一方がブランクの場合：-9999.9/9999.9に置き換えて比較する
        /// 比較の際は、N/Sは文字と文字列で比較する。
        /// (GPSで計測した緯度は、「北緯50度　５度１３秒３９」というように表記される）
        /// 教育委員会から付与される緯度は 4050513.39という当時文字列
        /// このため、これらのデータを混在した状態で数値にて比較すると、緯度経度がおかしくなる
        /// このため、それぞれの方式で改ためて値を作成する

        /// E:  +文字列
        /// W:  -文字列
        /// S:  -文字列
        /// N:  +文字列
        /// <param name="inIdoKeidoStrX">比較元データ(X)</param>
        /// <param name="inIdoKeidoStrY">比較元データ(Y)</param>
        /// <returns>X=Y 0 X<Y -1 X>Y 1</returns>
        private static int Compare_IdoKeido(string inIdoKeidoStrX, string inIdoKeidoStrY, double NonDouble)
        {
            string l_SignX;
            string l_SignY;
            double l_dX;
            double l_dY;

            // Any exception inside this block ends in the catch below. Causes include text too
            // short for the fixed offsets, non-digits at those offsets, and a null input reaching
            // Substring.
            try
            {
                // X側を取得する
                if (inIdoKeidoStrX == "")
                {
                    // ブランクの場合

                    l_dX = NonDouble;

                }
                else
                {
                    // The first character picks the format. The rest is read at fixed offsets
                    // rather than by splitting, so the text must follow the exact column layout.
                    l_SignX = inIdoKeidoStrX.Substring(0, 1);
                    // For N/S, degrees are characters 2–3, minutes 5–6 and seconds 9–10. For
                    // example, degrees 35, minutes 30 and seconds 36 give 35 + 30/60 + 36/3600 =
                    // 35.51, and S makes it -35.51.
                    if (l_SignX == "N" || l_SignX == "S")
                    {

                        // 北緯・南緯
                        l_dX = double.Parse(inIdoKeidoStrX.Substring(2, 2)) +
                                    double.Parse(inIdoKeidoStrX.Substring(5, 2)) / 60 +
                                    double.Parse(inIdoKeidoStrX.Substring(9, 2)) / 3600;

                        if (l_SignX == "S")
                        {
                            l_dX = -1 * l_dX;
                        }


                    }
                    else if (l_SignX == "W" || l_SignX == "E")
                    {
                        // 西経・東経
                        l_dX = double.Parse(inIdoKeidoStrX.Substring(1, 3)) +
                                   double.Parse(inIdoKeidoStrX.Substring(5, 2)) / 60 +
                                   double.Parse(inIdoKeidoStrX.Substring(9, 2)) / 3600;

                        // For E/W, degrees are three characters from index 1, and minutes and
                        // seconds use the latitude offsets. Degrees 139, minutes 45 and seconds 00
                        // give 139.75, or -139.75 for W.
                        if (l_SignX == "W")
                        {
                            l_dX = -1 * l_dX;
                        }
                    }
                    else
                    {

                        // すべて数値（4050513.39など）
                        l_dX = NonDouble;
                    }
                }


                // Y側を取得する
                if (inIdoKeidoStrY == "")
                {
                    // ブランクの場合

                    l_dY = NonDouble;

                }
                else
                {

                    // Y is read by the same rules as X. Both blocks must change together, or mixed
                    // inputs will order inconsistently.
                    l_SignY = inIdoKeidoStrY.Substring(0, 1);
                    if (l_SignY == "N" || l_SignY == "S")
                    {

                        // 北緯・南緯
                        l_dY = double.Parse(inIdoKeidoStrY.Substring(2, 2)) +
                                    double.Parse(inIdoKeidoStrY.Substring(5, 2)) / 60 +
                                    double.Parse(inIdoKeidoStrY.Substring(9, 2)) / 3600;

                        if (l_SignY == "S")
                        {
                            l_dY = -1 * l_dY;
                        }


                    }
                    else if (l_SignY == "W" || l_SignY == "E")
                    {
                        // 西経・東経
                        l_dY = double.Parse(inIdoKeidoStrY.Substring(1, 3)) +
                                   double.Parse(inIdoKeidoStrY.Substring(5, 2)) / 60 +
                                   double.Parse(inIdoKeidoStrY.Substring(9, 2)) / 3600;

                        if (l_SignY == "W")
                        {
                            l_dY = -1 * l_dY;
                        }
                    }
                    else
                    {

                        // すべて数値（4050513.39など）
                        l_dY = NonDouble;
                    }
                }

                // The comparison uses the signed decimal values, so south and west sort below
                // north and east. Text starting with any other letter or a digit ties at the
                // replacement value.
                if (l_dX > l_dY)
                {
                    return 1;

                }
                else if (l_dX < l_dY)

                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                // A failure is logged through Form1.LogOut and reported as equal, so the pair gets
                // no defined order and the sort is not stopped.
                Form1.LogOut.LogStringOut("Class_CompareLib", "緯度経度の比較で失敗" + ex.Message);
                return 0;
            }
        }
        
        // 列挙子
        public enum ComparerMode
        {
            /// <summary>
            /// Explicit values 0 to 4 fix each member's number, so code that stores or casts these
            /// integers keeps working if the members are reordered.
            /// </summary>
            String   = 0,
            Integer  = 1,
            DateTime = 2,
            Ido      = 3,
            Keido    = 4
        };
   }

}
