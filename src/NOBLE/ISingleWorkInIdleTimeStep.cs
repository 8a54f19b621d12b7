/*
 * Declares one method that performs a step of idle-time work and returns a bool.
 */
using System.Collections.Concurrent;

namespace UIFramework.NOBLE
{
    public interface ISingleWorkInIdleTimeStep
    {
        bool workInIdleTimeOnceAndCheckIfDoneLoadingData();
    }
}
