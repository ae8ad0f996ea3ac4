/*
 * Declares delegate signatures for passing text, a port's open state, and rectangular or circular
 * geofence bounds.
 */
using System;

namespace Galvovo.SerialPort
{
    public delegate void DeleAddInfoToText(String info);
    public delegate void DelePortStatusChanged(bool portstatus);
}

namespace Galvovo.WebServer
{
    public delegate void DeleGeoFence(double xmin, double ymin, double xmax, double ymax);
    public delegate void DeleCirclGeoFence(double lat, double lng, int radius);
}
