using System;

/// <summary>
/// A list of hash libraries is an Int32 with bit (1 &lt;&lt; type) set for each library in it.
/// </summary>
static class ClrSettingCalculate
{
    public static Int32 ClrSettingIsLibInList(Int32 nList, em_HASH_LIB_TYPE type)
    {
        return nList & (1 << (int)type);
    }

    public static Int32 ClrSettingAddHashLibToList(Int32 nList, em_HASH_LIB_TYPE type)
    {
        return nList | (1 << (int)type);
    }

    public static Int32 ClrSettingRemoveHashLibFromList(Int32 nList, em_HASH_LIB_TYPE type)
    {
        return nList & ~(1 << (int)type);
    }
}
