/*
 * Five states numbered 0 to 4, with Init as the zero default.
 */
namespace CielaSpike
{
public enum TaskState{
    Init = 0,
    Running,
    Done,
    Cancelled,
    Error
};
}
