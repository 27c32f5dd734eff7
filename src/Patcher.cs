/*
 * Serializable holders: LatestInformation wraps a VersionInformation, which pairs a version string
 * with an upgrade message.
 */
using System;
using Newtonsoft.Json;
using MimeMapping;
using System.Windows;

namespace Media2DICOM {
    [Serializable]
    public class VersionInformation {
        public string version;      // Latest version
        public string upgradeMessage;
    }

    [Serializable]
    public class LatestInformation {
        public VersionInformation full;
    }
}
