/*
 * Abstracts the current-time lookup; DateTimeProvider answers it with local DateTime.Now.
 */
using System;

namespace Console
{
    public interface IDateTimeProvider
    {
        DateTime GetCurrentDateTime();
    }
}
