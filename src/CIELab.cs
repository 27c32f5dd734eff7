/*
 * Holds one color as CIELab components L, A and B, set through the constructor or the settable
 * properties.
 */
using Dicom;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Media2DICOM
{
    public struct CIELab
    {
        public double L { get; set; }
        public double A { get; set; }
        public double B { get; set; }
        public CIELab(double l, double a, double b)
        {
            L = l;
            A = a;
            B = b;
        }
    }
}
