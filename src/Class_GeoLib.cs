/*
 * Helpers for latitude/longitude pairs held in DoubleIdoKeido: a linear conversion between two
 * coordinate systems and its near-inverse, magnetic/true bearing conversion using a
 * position-dependent offset, and longitude arithmetic that wraps across the ±180 line. The bearing
 * converters both call GetWestHenkaku and differ only in the sign of the offset and in which end
 * of 0–360 they wrap. compKeido relies on DiffKeido for wrap-aware ordering, while compIdo
 * compares raw values. Every member is static and shares only the ZeroDiff tolerance.
 */
using System;

namespace RensaVio
{
    ///<summary>Class_GeoLib の概要の説明です</summary>
    public class Class_GeoLib
    {
        public struct DoubleIdoKeido
        {
            public double Ido;
            public double Keido;
        }

        /// <summary>
        /// Tolerance below which compIdo and compKeido treat two values as equal.
        /// </summary>
        static double ZeroDiff = 2.777777777777778E-08;

        /// <summary>
        /// Each output mixes both inputs plus a constant; e.g. (35, 139) gives Ido ≈ 35.003286 and
        /// Keido ≈ 138.996886. ConverMapDatumW2J uses nearly opposite coefficients, so a round trip
        /// returns close to, but not exactly, the input.
        /// </summary>
        public static Class_GeoLib.DoubleIdoKeido ConverMapDatumJ2W(Class_GeoLib.DoubleIdoKeido inDoubleIdoKeido)
        {
            Class_GeoLib.DoubleIdoKeido DoubleIdoKeidoReturn;
            double Ido = inDoubleIdoKeido.Ido;
            double Keido = inDoubleIdoKeido.Keido;
            DoubleIdoKeidoReturn.Ido = Ido - (0.00010695 * Ido) + (0.000017464 * Keido) + 0.0046017;
            DoubleIdoKeidoReturn.Keido = Keido - (0.000046038 * Ido) - (0.000083043 * Keido) + 0.010040;
            return DoubleIdoKeidoReturn;
        }

        /// <summary>
        /// Near-inverse of ConverMapDatumJ2W: same terms with flipped signs and slightly different
        /// coefficients.
        /// </summary>
        public static Class_GeoLib.DoubleIdoKeido ConverMapDatumW2J(Class_GeoLib.DoubleIdoKeido inDoubleIdoKeido)
        {
            Class_GeoLib.DoubleIdoKeido DoubleIdoKeidoReturn;
            double Ido = inDoubleIdoKeido.Ido;
            double Keido = inDoubleIdoKeido.Keido;
            DoubleIdoKeidoReturn.Ido = Ido + (0.00010696 * Ido) - (0.000017467 * Keido) - 0.004602;
            DoubleIdoKeidoReturn.Keido = Keido + (0.000046047 * Ido) + (0.000083049 * Keido) - 0.010041;
            return DoubleIdoKeidoReturn;
        }

        // 西偏角を使って磁方位を真方位に変換する。
        public static double magDirection2trueDirection(double inDirection, Class_GeoLib.DoubleIdoKeido inDoubleIdoKeido)
        {
            // The offset is subtracted and negative results get one +360 wrap; e.g. 5 with an
            // offset of 7.6 gives -2.6, then 357.4. Outside the area where GetWestHenkaku applies,
            // the offset is 0 and the direction is returned unchanged.
            double outResult = 0.0;
            double Direction = inDirection;
            double Ido = inDoubleIdoKeido.Ido;
            double Keido = inDoubleIdoKeido.Keido;
            outResult = GetWestHenkaku(Ido, Keido);
            Direction = Direction - outResult;
            if (Direction < 0)
                Direction = 360 + Direction;
            return Direction;
        }

        // 西偏角を使って真方位を磁方位に変換する。
        public static double trueDirection2magDirection(double inDirection, Class_GeoLib.DoubleIdoKeido inDoubleIdoKeido)
        {
            // The offset is added and results of 360 or more get one -360 wrap; e.g. 355 + 7.6 =
            // 362.6 becomes 2.6.
            double outResult = 0.0;
            double Direction = inDirection;
            double Ido = inDoubleIdoKeido.Ido;
            double Keido = inDoubleIdoKeido.Keido;
            outResult = GetWestHenkaku(Ido, Keido);
            Direction = Direction + outResult;
            if (Direction >= 360)
                Direction = Direction - 360;
            return Direction;
        }

        ///<summary>
        /// 経度に対する西偏角を求める。
        ///</summary>
        ///<param name="ido">緯度</param>
        ///<param name="keido">経度</param>
        private static double GetWestHenkaku(double ido, double keido)
        {
            // Only positions strictly inside the latitude 24–46 and longitude 123–147 box get a
            // nonzero value.
            double outResult = 0;
            // 国土地理院のサイトによると大体このあたりから計算できるらしい。
            if (ido > 24 && ido < 46 && keido > 123 && keido < 147)
            {
                // Quadratic in the offsets from (37, 138), where it equals 7.619033; e.g. (35,
                // 139) gives about 6.799.
                outResult = 7.619033333333333 + 0.36036666666666667 * (ido - 37) - 0.12786666666666666 * (keido - 138) + 0.007366666666666666 * (ido - 37) * (ido - 37) - 0.005333333333333333 * (ido - 37) * (keido - 138) - 0.011250000000000001 * (keido - 138) * (keido - 138);
            }
            else
            {
                // Zero makes both bearing converters pass directions through unchanged.
                outResult = 0;
            }
            return outResult;
        }

        ///<summary>
        ///緯度を比較する。
        ///</summary>
        public static int compIdo(double inIdo1, double inIdo2)
        {
            // Note the sign order: -1 when the first argument is larger and 1 when it is smaller,
            // which matches compKeido's result for a first value lying west of the second.
            if (Math.Abs(inIdo1 - inIdo2) < ZeroDiff)
            {
                return 0;
            }
            else if (inIdo1 > inIdo2)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        ///<summary>
        ///経度を比較する。
        ///</summary>
        public static int compKeido(double inKeido1, double inKeido2)
        {
            // DiffKeido returns second minus first after wrapping, so compKeido(179, -179) sees +2
            // and returns 1.
            double Ret = DiffKeido(inKeido1, inKeido2);

            if (Math.Abs(Ret) < ZeroDiff)
            {
                return 0;
            }
            else if (Ret > 0)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        ///<summary>
        ///経度加算ユーティリティ。
        ///</summary>
        public static double CalcAddKeido(double inKeido1, double inKeido2)
        {
            // Only one ±360 correction is applied, e.g. 170 + 20 = 190 becomes -170.
            double Ret = inKeido1 + inKeido2;
            if (Ret > 180.0)
            {
                Ret -= 360;
            }
            else if (Ret < -180.0)
            {
                Ret += 360;
            }
            return Ret;
        }

        ///<summary>
        ///より基準の経度からの差を計算する
        ///基準が180に対して、-175は10の差を示す。
        ///</summary>
        public static double DiffKeido(double inKeido1, double inKeido2)
        {
            // When the signs differ, k2 is shifted by 360 toward k1's side before subtracting;
            // zero counts as neither sign.
            double k1 = inKeido1;
            double k2 = inKeido2;

            if ((k1 > 0) && (k2 < 0))
            {
                k2 = (360 + k2);
            }
            else if ((k1 < 0) && (k2 > 0))
            {
                k2 = (k2 - 360);
            }

            // E.g. k1 = 170, k2 = -170: k2 became 190, so the result is 20 (eastward across 180).
            double Ret = k2 - k1;

            // A result of exactly ±180 is kept as is.
            if (Ret > 180.0)
            {
                Ret -= 360;
            }
            else if (Ret < -180.0)
            {
                Ret += 360;
            }

            return Ret;
        }
    }
}
