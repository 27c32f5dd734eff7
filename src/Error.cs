/*
 * Records an error message and stack trace with the UTC time of construction, and formats them as
 * one text block.
 */
using System;

namespace Media2DICOM
{
    class Error
    {
        public string message;
        public string stack_trace;
        public string date_time;
        public Error(string message, string stack_trace)
        {
            // Formatted with the current culture's date pattern, so the text differs between
            // machine locales.
            date_time = DateTime.UtcNow.ToString();
            this.message = message;
            this.stack_trace = stack_trace;
        }

        public override string ToString()
        {
            return String.Format("ERROR AT {0}\n\n{1}\n\n{2}", date_time, message, stack_trace);
        }
    }
}
