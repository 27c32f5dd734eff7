/*
 * Declares a class holding a private path, a series description and a list of frame strings.
 */
using Dicom;
using System.Collections.Generic;

namespace Media2DICOM
{
    class DICOM
    {
        private string _path;
        private string _seriesDescription;
        private List<string> _frames;

    }    
}
