 namespace SyvoVik.StepTracker.Native
{
}
