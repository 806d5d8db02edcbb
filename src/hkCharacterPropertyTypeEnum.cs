/*
 * Kinds of character property: a behavior file reference or a float.
 */
namespace LanroRen
{
    public enum hkCharacterPropertyTypeEnum
    {
        REF_BEHAVIOR_FILE,
        FLOAT
    }
}
