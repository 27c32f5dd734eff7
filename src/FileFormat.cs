/*
 * FileType names a broad file category and FileFormat a specific format; both default to none.
 */
namespace Media2DICOM {

    public enum FileType {
        none,       // default value
        video,
        model,
        image,
        dicom 
    }
    public enum FileFormat {
        none,       // default value
        mp4,
        obj,
        mtl,
        stl,
        jpg,
        png,
        bmp
    }
}
