namespace IntelHexFormatReader
{
}
