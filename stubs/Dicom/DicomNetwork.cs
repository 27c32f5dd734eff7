// Stand-in for fo-dicom's network client and requests (library not served here). Each request is
// handed on to dcmtk's echoscu, storescu or findscu; a failed association or a failure status is
// an exception that the caller sees.
using Dicom.Network.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Dicom.Network
{
    public abstract class DicomRequest
    {
        /// <summary>Performs the request through the client's association settings.</summary>
        internal abstract void Send(DicomClient client);
    }

    public class DicomCEchoRequest : DicomRequest
    {
        internal override void Send(DicomClient client) => client.Run("echoscu", new string[0]);
    }

    public class DicomCStoreRequest : DicomRequest
    {
        private readonly string fileName;

        public DicomCStoreRequest(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// storescu proposes the file's own SOP class and transfer syntax, from an association
        /// profile written for it, so that compressed files are sent as they are.
        /// </summary>
        internal override void Send(DicomClient client)
        {
            var dataset = DicomFile.Open(fileName).Dataset;
            var profile = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(profile, new[]
                {
                    "[[TransferSyntaxes]]", "[File]", "TransferSyntax1 = " + dataset.InternalTransferSyntax.UID,
                    "[[PresentationContexts]]", "[File]", $"PresentationContext1 = {dataset.GetValue<string>(DicomTag.SOPClassUID, 0)}\\File",
                    "[[Profiles]]", "[File]", "PresentationContexts = File"
                });
                client.Run("storescu", new[] { "-xf", profile, "File" }, fileName);
            }
            finally
            {
                File.Delete(profile);
            }
        }
    }

    public enum DicomQueryRetrieveLevel
    {
        Study,
        Series
    }

    public class DicomCFindResponse
    {
        public DicomDataset Dataset { get; }
        internal DicomCFindResponse(DicomDataset dataset) { Dataset = dataset; }
    }

    public class DicomCFindRequest : DicomRequest
    {
        public delegate void ResponseDelegate(DicomCFindRequest request, DicomCFindResponse response);

        /// <summary>The keys: a value to match, or an empty value for a key to return.</summary>
        public DicomDataset Dataset { get; } = new DicomDataset();
        public ResponseDelegate OnResponseReceived { get; set; }

        public DicomCFindRequest(DicomQueryRetrieveLevel level)
        {
            Dataset.Add(DicomTag.QueryRetrieveLevel, level.ToString().ToUpperInvariant());
        }

        internal override void Send(DicomClient client)
        {
            var folder = Path.Combine(Path.GetTempPath(), "findscu-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                var options = new List<string> { "-S", "-X", "-od", folder };
                foreach (DicomElement key in Dataset.OfType<DicomElement>())
                    options.AddRange(new[] { "-k", $"{key.Tag.Group:X4},{key.Tag.Element:X4}={string.Join("\\", key.Values)}" });
                client.Run("findscu", options.ToArray());
                // Each matching response is written as rsp0001.dcm, rsp0002.dcm and so on.
                foreach (var file in Directory.GetFiles(folder, "rsp*.dcm").OrderBy(f => f))
                    OnResponseReceived?.Invoke(this, new DicomCFindResponse(DicomFile.Open(file).Dataset));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

namespace Dicom.Network.Client
{
    public class DicomClient
    {
        private readonly string host;
        private readonly int port;
        private readonly string callingAe;
        private readonly string calledAe;
        private readonly int timeoutSeconds;
        private readonly List<DicomRequest> requests = new List<DicomRequest>();

        /// <summary>The program never asks for TLS; the release and linger times and the request limit
        /// have no counterpart in dcmtk's tools, which open one association per call.</summary>
        public DicomClient(string host, int port, bool useTls, string callingAe, string calledAe,
            int associationRequestTimeoutInMs = 5000, int associationReleaseTimeoutInMs = 10000,
            int associationLingerTimeoutInMs = 50, int? maximumNumberOfRequestsPerAssociation = null)
        {
            this.host = host;
            this.port = port;
            this.callingAe = callingAe;
            this.calledAe = calledAe;
            timeoutSeconds = Math.Max(1, (associationRequestTimeoutInMs + 999) / 1000);
        }

        public Task AddRequestAsync(DicomRequest request)
        {
            requests.Add(request);
            return Task.CompletedTask;
        }

        public Task SendAsync() => Task.Run(() =>
        {
            var pending = requests.ToList();
            requests.Clear();
            foreach (var request in pending)
                request.Send(this);
        });

        internal void Run(string program, string[] options, params string[] operands)
        {
            var timeout = timeoutSeconds.ToString();
            var arguments = new[] { "-aet", callingAe, "-aec", calledAe, "-to", timeout, "-ta", timeout, "-td", timeout }
                .Concat(options).Concat(new[] { host, port.ToString() }).Concat(operands);
            Stubs.ExternalProgram.Run(program, arguments.ToArray());
        }
    }
}
