/*
 * Defines bit-flag link kinds; each member has its own bit, so values combine with bitwise OR.
 */
using System;

namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    [Flags]
    public enum FileLinkTypeEnum
    {
        None = 0x1, 
        Primary = 0x2, 
        PrimarySub = 0x4, 
        Secondary = 0x8, 
        SecondarySub = 0x10, 
        StandardComp = 0x20, 
        DesignDocs = 0x40
    }
}
