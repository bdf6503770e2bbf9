/*
 * Defines gun traits as separate bits, so they combine with | and are tested with & or HasFlag.
 */
using System;

namespace Legioner
{
    [Flags]
    public enum GunsFlags
    {
        None = 0,
        Area = 1,
        Disorder = 2,
        Penetration = 4,
        Leeching = 8,
        Prompting = 16,
        Flack = 32,
        Mortier = 64,
    }
}
