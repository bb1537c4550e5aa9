namespace SyvoVik.StepTracker.Native
{
}
