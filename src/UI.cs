/*
 * Enums list the UI states and tabs; static fields record the current and previous state, shared
 * program-wide without an instance.
 */
using System.Windows;

namespace Media2DICOM {
    class UI{
        //UI status
        public enum States { Settings, AssetSelection, Loading, EditMedia, EditedMedia, LoadDICOM, LoadedDICOM, ExportDICOM, ExportedDICOM, SkipEditing}
        public static States previous_state;
        public static States current_state;

        //UI Tabs
        public enum Tabs { ImportMedia, EditMedia, LoadDICOM, ExportDICOM, Settings }
    }
}
