/*
 * Names the Intel HEX record type codes, matching the type byte of each record.
 */
namespace IntelHexFormatReader
{
    public enum RecordType
    {
        Data = 0,
        EndOfFile = 1,
        ExtendedSegmentAddress = 2,
        StartSegmentAddress = 3,
        ExtendedLinearAddress = 4,
        StartLinearAddress = 5
    }

} // namespace IntelHexFormatReader
