namespace DataType
{
}
