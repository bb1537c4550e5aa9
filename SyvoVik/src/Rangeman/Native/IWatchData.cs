namespace SyvoVik.Rangeman.Native
{
}
