/*
 * Builds a DICOM file that places a converted video, image set or 3D model into an existing
 * patient study. CreateDicom chooses the transfer syntax and calls FillDataset, which copies
 * patient, study and institution attributes from the reference Study and adds attributes for the
 * kind of content. CreateDicom then appends either encapsulated image frames or the model file as
 * an encapsulated document, and saves the result. GenerateUID derives the new UIDs from the
 * reference series UID. The static currentSyntax field and Project's counters carry state from one
 * call to the next.
 */
using Accord;
using Accord.Video.FFMPEG;
using Dicom;
using Dicom.Imaging;
using Dicom.IO.Buffer;
using Dicom.IO.Writer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Media2DICOM
{
    static class Converter
    {

        public static FormInitial uiForm;
        /// <summary>
        /// Transfer syntax for the next dataset CreateDicom builds; for images and video it also
        /// selects the photometric interpretation, so it must be a key of that method's map.
        /// CreateDicom sets it to implicit VR little endian for STL assets, and that value stays
        /// for later calls.
        /// </summary>
        public static DicomTransferSyntax currentSyntax;

        /// <summary>
        /// Missing reference values become empty strings, except Modality in the video and image
        /// branches: GetValue throws when the tag is absent, and CreateDicom catches that and shows
        /// the message. The branch is chosen from Project.asset's file_type rather than the asset
        /// argument, so both must describe the same asset.
        /// </summary>
        public static void FillDataset(Asset asset, DicomDataset dataset, Study referenceStudy, Series referenceSeries, string seriesDescription, string accession_number)
        {
            // ISO_IR 192 declares UTF-8 for the text values copied below.
            dataset.Add(DicomTag.SpecificCharacterSet, "ISO_IR 192");
            // The reference series UID is the root. GenerateUID drops its last component and
            // appends the instance number, series number, tick count and shared counter.
            dataset.Add(DicomTag.SOPInstanceUID, GenerateUID(DicomUidType.SOPInstance, "SOP Instance UID", referenceSeries.id, referenceStudy.dataset.GetValueOrDefault(DicomTag.StudyID, 0, ""), M2D.Settings.seriesNumber.ToString()));
            dataset.Add(DicomTag.InstanceNumber, "1");
            // Start adding metadata from base dataset
            dataset.Add(DicomTag.InstitutionName, referenceStudy.dataset.GetValueOrDefault(DicomTag.InstitutionName, 0, ""));
            dataset.Add(DicomTag.InstitutionAddress, referenceStudy.dataset.GetValueOrDefault(DicomTag.InstitutionAddress, 0, ""));
            dataset.Add(DicomTag.ReferringPhysicianName, referenceStudy.dataset.GetValueOrDefault(DicomTag.ReferringPhysicianName, 0, ""));
            dataset.Add(DicomTag.PhysiciansOfRecord, referenceStudy.dataset.GetValueOrDefault(DicomTag.PhysiciansOfRecord, 0, ""));

            // Truncate StudyID if too long (16 allowed).
            string studyID = referenceStudy.dataset.GetValueOrDefault(DicomTag.StudyID, 0, "");
            // StudyID is limited to 16 characters, so a 20-character ID keeps its first 16.
            if (studyID.Length > 16)
            {
                studyID = studyID.Substring(0, 16);
            }
            dataset.Add(DicomTag.StudyID, studyID);
            dataset.Add(DicomTag.StudyInstanceUID, referenceStudy.dataset.GetValueOrDefault(DicomTag.StudyInstanceUID, 0, ""));
            dataset.Add(DicomTag.StudyDate, referenceStudy.dataset.GetValueOrDefault(DicomTag.StudyDate, 0, ""));
            dataset.Add(DicomTag.StudyTime, referenceStudy.dataset.GetValueOrDefault(DicomTag.StudyTime, 0, ""));
            dataset.Add(DicomTag.StudyDescription, referenceStudy.dataset.GetValueOrDefault(DicomTag.StudyDescription, 0, ""));
            // Same inputs as the SOP instance UID, but the tick count or the shared counter
            // differs, so the two UIDs are not equal.
            dataset.Add(DicomTag.SeriesInstanceUID, GenerateUID(DicomUidType.SOPInstance, "Series Instance UID", referenceSeries.id,
                referenceStudy.dataset.GetValueOrDefault(DicomTag.StudyID, 0, ""), M2D.Settings.seriesNumber.ToString()));
            dataset.Add(DicomTag.SeriesDescription, seriesDescription);
            dataset.Add(DicomTag.SeriesNumber, M2D.Settings.seriesNumber);
            dataset.Add(DicomTag.SeriesDate, referenceSeries.date);
            dataset.Add(DicomTag.SeriesTime, referenceSeries.time);
            dataset.Add(DicomTag.ContentDate, DateTime.Now);
            dataset.Add(DicomTag.ContentTime, DateTime.Now);

            // Keep the patients same between study/series/image
            dataset.Add(DicomTag.PatientName, referenceStudy.dataset.GetValueOrDefault(DicomTag.PatientName, 0, ""));
            dataset.Add(DicomTag.PatientID, referenceStudy.dataset.GetValueOrDefault(DicomTag.PatientID, 0, ""));
            dataset.Add(DicomTag.IssuerOfPatientID, referenceStudy.dataset.GetValueOrDefault(DicomTag.IssuerOfPatientID, 0, ""));
            dataset.Add(DicomTag.PatientBirthDate, referenceStudy.dataset.GetValueOrDefault(DicomTag.PatientBirthDate, 0, ""));
            dataset.Add(DicomTag.PatientSex, referenceStudy.dataset.GetValueOrDefault(DicomTag.PatientSex, 0, ""));
            dataset.Add(DicomTag.PatientAge, referenceStudy.dataset.GetValueOrDefault(DicomTag.PatientAge, 0, ""));
            dataset.Add(DicomTag.PatientWeight, referenceStudy.dataset.GetValueOrDefault(DicomTag.PatientWeight, 0, ""));
            dataset.Add(DicomTag.FrameOfReferenceUID, referenceStudy.dataset.GetValueOrDefault(DicomTag.FrameOfReferenceUID, 0, ""));
            dataset.Add(DicomTag.PositionReferenceIndicator, referenceStudy.dataset.GetValueOrDefault(DicomTag.PositionReferenceIndicator, 0, ""));
            dataset.Add(DicomTag.AccessionNumber, accession_number);

            // Add reference to the source instance
            DicomDataset referencedInstanceDataset = new DicomDataset
                                                    {
                                                        {
                                                            DicomTag.ReferencedSOPClassUID,
                                                            referenceStudy.dataset.GetValueOrDefault(DicomTag.SOPClassUID, 0,
                                                                "")
                                                            },
                                                        {
                                                            DicomTag.ReferencedSOPInstanceUID,
                                                            referenceStudy.dataset.GetValueOrDefault(DicomTag.SOPInstanceUID,
                                                                0, "")
                                                        }
                                                    };
            // Links the derived object back to the reference instance through its SOP class and
            // instance UIDs.
            var sourceInstanceSequence = new DicomSequence(DicomTag.SourceInstanceSequence, referencedInstanceDataset);
            dataset.Add(sourceInstanceSequence);

            dataset.Add(DicomTag.Manufacturer, "EVTATRO_GALLANEX");
            dataset.Add(DicomTag.ManufacturerModelName, "EVTATRO_GALLANEX_M2D");
            dataset.Add(DicomTag.DeviceSerialNumber, "M2D047");
            dataset.Add(DicomTag.SoftwareVersions, M2D.Settings.softwareVersion);

            // For video, FrameIncrementPointer names FrameTime as the attribute that spaces the
            // frames, and NumberOfFrames gives the frame count for cine playback.
            if (Project.asset.file_type == FileType.video)
            {
                dataset.Add(DicomTag.Modality, referenceStudy.dataset.GetValue<string>(DicomTag.Modality, 0));
                dataset.Add(DicomTag.SOPClassUID, DicomUID.MultiFrameTrueColorSecondaryCaptureImageStorage);
                dataset.Add(DicomTag.ImageType, "DERIVED\\SECONDARY");
                dataset.Add(DicomTag.FrameTime, Project.video.frameTiming);
                dataset.Add(DicomTag.NumberOfFrames, Project.video.frame_count);
                dataset.Add(DicomTag.FrameIncrementPointer, DicomTag.FrameTime);
                // Both rates divide the source frame rate by the sample rate; a frameRate of 30
                // and a sampleRate of 3 give 10.
                dataset.Add(DicomTag.RecommendedDisplayFrameRate, Project.video.frameRate/Project.video.sampleRate);
                dataset.Add(DicomTag.CineRate, Project.video.frameRate/Project.video.sampleRate);
                dataset.Add(DicomTag.PreferredPlaybackSequencing, "0");
                dataset.Add(DicomTag.NumberOfSeriesRelatedInstances, "1");
                dataset.Add(DicomTag.BitsAllocated, (ushort)8);
                dataset.Add(DicomTag.Laterality, referenceStudy.dataset.GetValueOrDefault(DicomTag.Laterality, 0, ""));
                // DV marks digitized video; the image branch uses SI, scanned image.
                dataset.Add(DicomTag.ConversionType, "DV");
                dataset.Add(DicomTag.PatientOrientation, referenceStudy.dataset.GetValueOrDefault(DicomTag.PatientOrientation, 0, ""));
            } else if (Project.asset.file_type == FileType.image)
            {
                dataset.Add(DicomTag.Modality, referenceStudy.dataset.GetValue<string>(DicomTag.Modality, 0));
                dataset.Add(DicomTag.SOPClassUID, DicomUID.MultiFrameTrueColorSecondaryCaptureImageStorage);
                dataset.Add(DicomTag.ImageType, "DERIVED\\SECONDARY");
                dataset.Add(DicomTag.BitsAllocated, (ushort)8);
                dataset.Add(DicomTag.Laterality, referenceStudy.dataset.GetValueOrDefault(DicomTag.Laterality, 0, ""));
                dataset.Add(DicomTag.ConversionType, "SI");
                dataset.Add(DicomTag.PatientOrientation, referenceStudy.dataset.GetValueOrDefault(DicomTag.PatientOrientation, 0, ""));
            }
            else if (Project.asset.file_type == FileType.model)
            {
                // The asset must be a Model here. Otherwise the cast yields null and the first
                // model read throws, which CreateDicom reports in a message box.
                Model model = asset as Model;
                dataset.Add(DicomTag.BurnedInAnnotation, asset.burned_annotation ? "YES" : "NO");
                dataset.Add(DicomTag.Modality, "M3D");
                dataset.Add(DicomTag.SOPClassUID, DicomUID.EncapsulatedSTLStorage);
                dataset.Add(DicomTag.ModelMirroring, model.mirrored ? "YES" : "NO");
                dataset.Add(DicomTag.ModelModification, model.modified ? "YES" : "NO");
                dataset.Add(DicomTag.RecommendedPresentationOpacity, model.opacity);
                dataset.Add(DicomTag.MIMETypeOfEncapsulatedDocument, asset.mime_type);
                dataset.Add(DicomTag.RecommendedDisplayCIELabValue, model.CieLabToUShort);

                // Built with constant set and an empty id, so GenerateUID uses M2D.MineliaUID as
                // the root and Project.modelgroup_uid in place of ticks, and adds no counter. The
                // value repeats for the same settings and project.
                dataset.Add(DicomTag.ModelGroupUID, GenerateUID(DicomUidType.ModelGroup, "Model Group UID", "", referenceStudy.dataset.GetValueOrDefault(DicomTag.StudyID, 0, ""), M2D.Settings.seriesNumber.ToString(), true));
                // Units are coded in UCUM, with the unit's text as both the code value and the
                // meaning; a unit that prints as mm gives the code mm.
                DicomDataset measurementUnitsCode = new DicomDataset
                {
                    { DicomTag.ContextUID, DicomUID.ModelScaleUnits7063 },
                    { DicomTag.CodingSchemeDesignator, "UCUM" },
                    { DicomTag.CodeValue, model.unit.ToString() },
                    { DicomTag.CodeMeaning, model.unit.ToString() }
                };
                var measurementUnitsCodeSequence = new DicomSequence(DicomTag.MeasurementUnitsCodeSequence, measurementUnitsCode);
                dataset.Add(measurementUnitsCodeSequence);

                dataset.Add(DicomTag.DocumentTitle, model.file_name);
                dataset.Add(DicomTag.AcquisitionDateTime, String.Empty );
                dataset.Add<DicomItem>(DicomTag.ConceptNameCodeSequence, null);


                var referencedSeriesInstance = new DicomDataset(){
                    {
                        DicomTag.ReferencedSOPClassUID,
                        referenceStudy.dataset.GetValueOrDefault(DicomTag.SOPClassUID, 0,
                            "")
                    },
                    {
                        DicomTag.ReferencedSOPInstanceUID,
                        referenceStudy.dataset.GetValueOrDefault(DicomTag.SOPInstanceUID,
                            0, "")
                    }
                };
                // A single item that names the reference series UID and nests that series' SOP
                // class and instance in a referenced instance sequence.
                var referencedSeriesSequence = new DicomDataset(){
                    {
                        DicomTag.ReferencedInstanceSequence,
                        new DicomDataset[]
                        {referencedSeriesInstance}
                    },
                        {
                            DicomTag.SeriesInstanceUID,
                            referenceStudy.dataset.GetValueOrDefault(DicomTag.SeriesInstanceUID,
                                0, "")
                        }
                    };

                dataset.Add(DicomTag.ReferencedSeriesSequence, referencedSeriesSequence);
                DicomSequence referencedStudies;
                // Copied only when the reference dataset carries the sequence; otherwise the
                // attribute is left out.
                if (referenceStudy.dataset.TryGetSequence(DicomTag.ReferencedStudySequence, out referencedStudies))
                {
                    dataset.Add(referencedStudies);
                }

                // Pure red is written as the text ColorRGB(255, 0, 0).
                if (model.include_rgb)
                {
                    var colorText = $"ColorRGB({model.color.R}, {model.color.G}, {model.color.B})";
                    dataset.Add(DicomTag.ContentDescription, colorText);
                }
            }
        }

        // Generate a DICOM UID from a set of parameters and an optional counter in order to ensure UID uniqueness.
        public static DicomUID GenerateUID(DicomUidType type, string name,
        string id,
        string study,
        string series,
        bool constant = false)
        {
            // An empty id falls back to M2D.MineliaUID. Otherwise the last dotted component is
            // dropped, so 1.2.3.4.5 becomes 1.2.3.4. A non-empty id must contain a period, since
            // LastIndexOf returns -1 without one and Substring then throws.
            if (string.IsNullOrEmpty(id))
            {
                id = M2D.MineliaUID;
            } else
            {    
                int lastPeriod = id.LastIndexOf('.');
                id = id.Substring(0, lastPeriod);
            }

            if (string.IsNullOrEmpty(study))
            {
                study = "1";
            }

            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(id).Append(".560129.").Append(M2D.InstanceID.ToString() + ".").Append(series);
            if (constant)
            {
                stringBuilder.Append("." + Project.modelgroup_uid);
            } else
            {
                stringBuilder.Append("." + DateTime.UtcNow.Ticks.ToString());
            }
            
            String uidString = stringBuilder.ToString();

            // Past 60 characters the reference's part is cut back to a period, so the ticks stay and
            // the counter still fits.
            if (uidString.Length > 60)
            {
                // Only the id part is shortened. For example, with a 30-character id and a
                // 70-character string, the string is 10 over, so the last period at or before
                // index 20 of id marks the cut. Everything after the original id is kept
                // unchanged.
                int lastPeriod = id.LastIndexOf('.', id.Length - (uidString.Length - 60));
                uidString = id.Substring(0, lastPeriod) + uidString.Substring(id.Length);
            }
            // The counter is added after the cut and incremented on every non-constant call, so
            // two UIDs made in the same tick still differ.
            if (!constant)
            {
                uidString += "." + (Project.count++).ToString();
            }
            

            if (uidString.Length > 64)
            {
                uidString = uidString.Substring(0, 63);
            }

            return new DicomUID(uidString, name, type, false);
        }

        /// <summary>
        /// Returns the same bitmap when it is already 24-bit RGB. Otherwise it draws the image onto
        /// a new 24-bit bitmap of the same size and disposes the bitmap passed in, so callers must
        /// use only the returned bitmap.
        /// </summary>
        public static Bitmap GetValidImage(Bitmap bitmap)
        {
            if (bitmap.PixelFormat != PixelFormat.Format24bppRgb)
            {
                using (Bitmap originalBitmap = bitmap)
                {
                    bitmap = new Bitmap(originalBitmap.Width,
                        originalBitmap.Height, PixelFormat.Format24bppRgb);
                    using (var gr = Graphics.FromImage(bitmap))
                    {
                        gr.DrawImage(originalBitmap, 0, 0,
                            originalBitmap.Width, originalBitmap.Height);
                    }
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Packs pixels row by row into a tight RGB array and skips the padding at the end of each
        /// row. When both dimensions are odd the last column is dropped: a 101-wide, 75-high image
        /// is read as 75 rows of 100 columns. The out values report the size actually used. Expects
        /// 3 bytes per pixel, as GetValidImage provides.
        /// </summary>
        private static byte[] GetPixels(Bitmap image, out int rows, out int columns)
        {
            rows = image.Height;
            columns = image.Width;


            if (rows % 2 != 0 && columns % 2 != 0)
            {
                columns = columns - 1;
            }

            var rect = new Rectangle(0, 0, columns, rows);
            // The finally block unlocks the bits even if the copy throws.
            var bmpData = image.LockBits(rect, ImageLockMode.ReadOnly, image.PixelFormat);

            var ptr = bmpData.Scan0;

            try
            {
                // Bytes per row, 3 per pixel.
                int rowLength = columns * 3;
                byte[] pixels = new byte[rows * rowLength];

                for (int i = 0; i < rows; i++)
                {
                    // Stride can exceed columns times 3 because rows are aligned to 4 bytes, so
                    // each row is copied separately from its own offset.
                    System.Runtime.InteropServices.Marshal.Copy(new IntPtr(ptr.ToInt64() + i * bmpData.Stride), pixels,
                        i * rowLength, rowLength);
                }

                // GDI+ stores 24-bit pixels as blue, green, red; the swap yields red, green, blue.
                SwapRedBlue(pixels);

                return pixels;
            }
            finally
            {
                image.UnlockBits(bmpData);
            }
        }

        /// <summary>
        /// Swaps the first and third byte of each 3-byte group in place; the length must be a
        /// multiple of three, which GetPixels ensures.
        /// </summary>
        private static void SwapRedBlue(byte[] pixels)
        {
            for (int i = 0; i < pixels.Length; i = i + 3)
            {
                byte red = pixels[i];
                pixels[i] = pixels[i + 2];
                pixels[i + 2] = red;
            }
        }

        /// <summary>
        /// If Open fails, the reader is disposed before the exception is rethrown; on success the
        /// caller owns the reader and must dispose it.
        /// </summary>
        public static VideoFileReader LoadVideo(string path)
        {
            VideoFileReader reader = new VideoFileReader();
            try
            {
                reader.Open(path);
            }
            catch
            {
                reader.Dispose();
                throw;
            }
            return reader;
        }


        /// <summary>
        /// Errors from FillDataset show a message box and end the call without writing. Errors
        /// while reading frames or the model file, or while saving, reach the caller.
        /// </summary>
        public static void CreateDicom(Asset asset, string outputPath, Study referenceStudy, Series referenceSeries, string seriesDescription, string accession_number)
        {
            // Uncompressed and lossless syntaxes map to RGB, baseline and extended JPEG to
            // YBR_FULL_422, and JPEG 2000 to YBR_RCT. A syntax not listed makes the lookup below
            // throw.
            var PhotometricInterpretationMap = new Dictionary<DicomTransferSyntax, PhotometricInterpretation>
        {
            { DicomTransferSyntax.RLELossless, PhotometricInterpretation.Rgb },
            { DicomTransferSyntax.JPEGLSLossless, PhotometricInterpretation.Rgb },
            { DicomTransferSyntax.JPEGProcess14SV1, PhotometricInterpretation.Rgb },
            { DicomTransferSyntax.JPEGProcess14, PhotometricInterpretation.Rgb },
            { DicomTransferSyntax.ImplicitVRLittleEndian, PhotometricInterpretation.Rgb },
            { DicomTransferSyntax.ExplicitVRLittleEndian, PhotometricInterpretation.Rgb },
            { DicomTransferSyntax.JPEGProcess1, PhotometricInterpretation.YbrFull422 },
            { DicomTransferSyntax.JPEGProcess2_4, PhotometricInterpretation.YbrFull422 },
            { DicomTransferSyntax.JPEG2000Lossy, PhotometricInterpretation.YbrRct },
            { DicomTransferSyntax.JPEG2000Lossless, PhotometricInterpretation.YbrRct },
            };
            if (asset is STL)
            {
                currentSyntax = DicomTransferSyntax.ImplicitVRLittleEndian;
            }
            DicomDataset dataset = new DicomDataset(currentSyntax);
            try
            {
                FillDataset(asset, dataset, referenceStudy, referenceSeries, seriesDescription, accession_number);
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error with reference DICOM", MessageBoxButtons.OK);
                return;
            }

            if (asset.file_type == FileType.video || asset.file_type == FileType.image)
            {
                // Eight-bit unsigned, three interleaved samples, matching BitsAllocated from
                // FillDataset.
                DicomPixelData pixelData = DicomPixelData.Create(dataset, true);
                pixelData.BitsStored = 8;
                pixelData.SamplesPerPixel = 3;
                pixelData.HighBit = 7;
                pixelData.PixelRepresentation = PixelRepresentation.Unsigned;
                pixelData.PlanarConfiguration = PlanarConfiguration.Interleaved;
                
                int height = 0;
                int width = 0;
                // Frames follow the order of converted_paths. Each file's encoded bytes are stored
                // unchanged as a fragment, so they must already be in the format of currentSyntax;
                // the image is decoded only to read its size.
                foreach (var imagePath in asset.converted_paths)
                {
                    var bytes = File.ReadAllBytes(imagePath);
                    using (MemoryStream ms = new MemoryStream(bytes))
                    {
                        using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                        {
                            var fragment = new DicomOtherByteFragment(DicomTag.PixelData);
                            // The empty first item is a basic offset table with no offsets;
                            // EvenLengthBuffer pads an odd-length frame.
                            fragment.Fragments.Add(EmptyBuffer.Value);
                            fragment.Fragments.Add(EvenLengthBuffer.Create(new MemoryByteBuffer(bytes)));

                            height = img.Height;
                            width = img.Width;
                            pixelData.AddFrame(new CompositeByteBuffer(fragment));
                        }
                    }
                }
                // Size comes from the last frame, so all frames must match it. Sizes over 65535
                // wrap when cast to ushort, and with no paths both values are 0.
                dataset.Add(DicomTag.Columns, (ushort)width);
                dataset.Add(DicomTag.Rows, (ushort)height);
                dataset.Add(DicomTag.PhotometricInterpretation, PhotometricInterpretationMap[currentSyntax].Value);
            }
            else if (Project.asset.file_type == FileType.model)
            {
                // Uses only the first converted path. The length attribute keeps the true byte
                // count: a 1001-byte file is stored as 1002 bytes with a trailing zero and a
                // length of 1001.
                byte[] model_bytes = File.ReadAllBytes(asset.converted_paths[0]);
                dataset.Add(DicomTag.EncapsulatedDocumentLength, (uint)model_bytes.Length);
                if (model_bytes.Length % 2 != 0)
                {
                    byte[] EvenLength = new byte[model_bytes.Length + 1];
                    model_bytes.CopyTo(EvenLength, 0);
                    dataset.Add(DicomTag.EncapsulatedDocument, EvenLength);
                }
                else
                {
                    dataset.Add(DicomTag.EncapsulatedDocument, model_bytes);
                }
            }

            DicomFile file = new DicomFile(dataset);
            file.Clone().Save(outputPath, null);
        }

        /// <summary>
        /// Converts 8-bit sRGB through XYZ to CIE L*a*b* with a D65 white point. White 255, 255,
        /// 255 linearises to 1, 1, 1, which gives X 0.95047, Y 1 and Z 1.08883; these normalise to
        /// 1 and yield L 100, a 0, b 0.
        /// </summary>
        public static CIELab RgbToCieLab(int r, int g, int b)
        {
            double[] xyz = RgbToXyz(r, g, b);
            (double l, double a, double b1) = XyzToCieLab(xyz[0], xyz[1], xyz[2]);
            return new CIELab(l, a, b1);
        }

        static double[] RgbToXyz(int r, int g, int b)
        {
            double varR = r / 255.0;
            double varG = g / 255.0;
            double varB = b / 255.0;

            // sRGB transfer curve: values above 0.04045 take the 2.4 power and lower values the
            // linear segment, so 128/255 (about 0.502) becomes about 0.216.
            varR = varR > 0.04045 ? Math.Pow((varR + 0.055) / 1.055, 2.4) : varR / 12.92;
            varG = varG > 0.04045 ? Math.Pow((varG + 0.055) / 1.055, 2.4) : varG / 12.92;
            varB = varB > 0.04045 ? Math.Pow((varB + 0.055) / 1.055, 2.4) : varB / 12.92;

            double x = varR * 0.4124564 + varG * 0.3575761 + varB * 0.1804375;
            double y = varR * 0.2126729 + varG * 0.7151522 + varB * 0.0721750;
            double z = varR * 0.0193339 + varG * 0.1191920 + varB * 0.9503041;

            return new double[] { x, y, z };
        }

        static (double, double, double) XyzToCieLab(double x, double y, double z)
        {
            double varX = x / 0.95047;
            double varY = y / 1.00000;
            double varZ = z / 1.08883;

            // Below 0.008856 the linear segment replaces the cube root, so black gives 16/116 on
            // every axis and L 0.
            varX = varX > 0.008856 ? Math.Pow(varX, 1.0 / 3.0) : (7.787 * varX) + (16.0 / 116.0);
            varY = varY > 0.008856 ? Math.Pow(varY, 1.0 / 3.0) : (7.787 * varY) + (16.0 / 116.0);
            varZ = varZ > 0.008856 ? Math.Pow(varZ, 1.0 / 3.0) : (7.787 * varZ) + (16.0 / 116.0);

            double l = 116.0 * varY - 16.0;
            double a = 500.0 * (varX - varY);
            double b = 200.0 * (varY - varZ);

            return (l, a, b);
        }
    }

}
