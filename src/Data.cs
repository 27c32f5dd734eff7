/*
 * Holds study and series records read from DICOM datasets, with display values pulled out as
 * strings. A Study also keeps its whole dataset, which the converter copies further attributes
 * from, and optionally the server it came from. Each Series adds itself to its parent Study's list
 * when constructed, so a study's series list fills as Series objects are created.
 */
using Dicom;
using System;
using System.Collections.Generic;

namespace Media2DICOM
{
    public class Study
    {
        public Server server;
        public string patientName { get; }
        public string patientID { get; }
        public string patientDOB { get; }
        public string patientAge { get; }
        public string patientSex { get; }
        public string patientWeight { get; }
        public string date { get; }
        public string time { get; }
        public string id { get; }
        public string instanceUID { get; }
        public string accession { get; }
        public string description { get; }
        public string institution { get; }
        public string modality { get; }
        public string physicianOfRecord { get; }
        public string physicianReferring { get; }
        public List<Series> series { get; }
        public DicomDataset dataset { get; }

        /// <summary>
        /// Each property takes the first value of its tag, or an empty string when the tag is
        /// absent, so none is null. Name carets become spaces for display, so A^B shows as A B,
        /// while the stored dataset keeps the caret form.
        /// </summary>
        public Study(DicomDataset dataset)
        {
            this.series = new List<Series>();

            this.patientName = dataset.GetValueOrDefault(DicomTag.PatientName, 0, "").Replace("^", " ");
            this.patientID = dataset.GetValueOrDefault(DicomTag.PatientID, 0, "");
            this.institution = dataset.GetValueOrDefault(DicomTag.InstitutionName, 0, "");
            this.patientAge = dataset.GetValueOrDefault(DicomTag.PatientAge, 0, "");
            this.patientSex = dataset.GetValueOrDefault(DicomTag.PatientSex, 0, "");
            this.patientDOB = dataset.GetValueOrDefault(DicomTag.PatientBirthDate, 0, "");
            this.patientWeight = dataset.GetValueOrDefault(DicomTag.PatientWeight, 0, "");
            this.physicianOfRecord = dataset.GetValueOrDefault(DicomTag.PhysiciansOfRecord, 0, "");
            this.physicianReferring = dataset.GetValueOrDefault(DicomTag.ReferringPhysicianName, 0, "");
            this.description = dataset.GetValueOrDefault(DicomTag.StudyDescription, 0, "");
            this.accession = dataset.GetValueOrDefault(DicomTag.AccessionNumber, 0, "");
            this.id = dataset.GetValueOrDefault(DicomTag.StudyID, 0, "");
            this.instanceUID = dataset.GetValueOrDefault(DicomTag.StudyInstanceUID, 0, "");
            this.modality = dataset.GetValueOrDefault(DicomTag.Modality, 0, "");
            this.date = dataset.GetValueOrDefault(DicomTag.StudyDate, 0, "");
            this.time = dataset.GetValueOrDefault(DicomTag.StudyTime, 0, "");
            this.dataset = dataset;
        }

        /// <summary>
        /// Same extraction as the other constructor, which leaves server null.
        /// </summary>
        public Study(DicomDataset dataset, Server serverSource)
        {
            this.series = new List<Series>();

            this.patientName = dataset.GetValueOrDefault(DicomTag.PatientName, 0, "").Replace("^", " ");
            this.patientID = dataset.GetValueOrDefault(DicomTag.PatientID, 0, "");
            this.institution = dataset.GetValueOrDefault(DicomTag.InstitutionName, 0, "");
            this.patientAge = dataset.GetValueOrDefault(DicomTag.PatientAge, 0, "");
            this.patientSex = dataset.GetValueOrDefault(DicomTag.PatientSex, 0, "");
            this.patientDOB = dataset.GetValueOrDefault(DicomTag.PatientBirthDate, 0, "");
            this.patientWeight = dataset.GetValueOrDefault(DicomTag.PatientWeight, 0, "");
            this.physicianOfRecord = dataset.GetValueOrDefault(DicomTag.PhysiciansOfRecord, 0, "");
            this.physicianReferring = dataset.GetValueOrDefault(DicomTag.ReferringPhysicianName, 0, "");
            this.description = dataset.GetValueOrDefault(DicomTag.StudyDescription, 0, "");
            this.accession = dataset.GetValueOrDefault(DicomTag.AccessionNumber, 0, "");
            this.id = dataset.GetValueOrDefault(DicomTag.StudyID, 0, "");
            this.instanceUID = dataset.GetValueOrDefault(DicomTag.StudyInstanceUID, 0, "");
            this.modality = dataset.GetValueOrDefault(DicomTag.Modality, 0, "");
            this.date = dataset.GetValueOrDefault(DicomTag.StudyDate, 0, "");
            this.time = dataset.GetValueOrDefault(DicomTag.StudyTime, 0, "");
            this.dataset = dataset;
            this.server = serverSource;
        }

        /// <summary>
        /// Shows the series count at the time of the call, which grows as Series objects are built.
        /// </summary>
        public override string ToString()
        {
            return $"{this.patientName} - {this.patientID} - {this.id} - {this.series.Count} series";
        }

        /// <summary>
        /// Appends without checking for duplicates. The Series constructor calls it, so building
        /// two Series objects from the same dataset lists the series twice.
        /// </summary>
        public void AddSeries(Series newSeries)
        {
            this.series.Add(newSeries);
        }
    }

    public class Series
    {
        public Study study { get; }
        public string number { get; }
        public string id { get; }
        public string description { get; }
        public string modality { get; }
        public string date { get; }
        public string time { get; }
        /// <summary>
        /// Its id, the series instance UID, becomes the root for new UIDs in GenerateUID once its
        /// last component is dropped. The Series registers with its parent only after every field
        /// is set, and parentStudy must not be null.
        /// </summary>
        public Series(Study parentStudy, DicomDataset dataset)
        {
            this.study = parentStudy;
            this.id = dataset.GetValueOrDefault(DicomTag.SeriesInstanceUID, 0, "");
            this.modality = dataset.GetValueOrDefault(DicomTag.Modality, 0, "");
            this.date = dataset.GetValueOrDefault(DicomTag.SeriesDate, 0, "");
            this.time = dataset.GetValueOrDefault(DicomTag.SeriesTime, 0, "");
            this.number = dataset.GetValueOrDefault(DicomTag.SeriesNumber, 0, "");
            this.description = dataset.GetValueOrDefault(DicomTag.SeriesDescription, 0, "");
            parentStudy.AddSeries(this);
        }
        /// <summary>
        /// Empty when the dataset had no series description.
        /// </summary>
        public override string ToString()
        {
            return this.description;
        }
    }
}
