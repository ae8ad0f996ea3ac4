/*
 * Holds one geocoding result as a plain mutable record: a coordinate pair, an address, an accuracy
 * label and a device culture name, each property reading and writing its own private field without
 * checks.
 */
namespace GPSLog.Map
{
    public class ClsObjGeocode
    {
        /// <summary>
        /// 経度
        /// </summary>
        public double longitude { get { return Elongitude; } set { Elongitude = value; } }
        /// <summary>
        /// Both coordinates start at 0 until assigned, so an unset object reads as point 0,0.
        /// </summary>
        private double Elongitude;
        /// <summary>
        /// 緯度
        /// </summary>
        public double latitude { get { return Elatitude; } set { Elatitude = value; } }
        private double Elatitude;
        /// <summary>
        /// Geo変換結果の住所
        /// </summary>
        public string location { get { return Elocation; } set { Elocation = value; } }
        private string Elocation;
        /// <summary>
        /// 位置補正の精度 rooftop, range_interpolated, geometric_center, approximate
        /// </summary>
        public string accuracy { get { return Eaccuracy; } set { Eaccuracy = value; } }
        /// <summary>
        /// Any string is accepted, not only the four listed labels, and it stays null until set.
        /// </summary>
        private string Eaccuracy;
        /// <summary>
        /// 端末でのロケール
        /// </summary>
        public string deviceLocationCultureName { get { return EdeviceLocationCultureName; } set { EdeviceLocationCultureName = value; } }
        private string EdeviceLocationCultureName;
    }
}
