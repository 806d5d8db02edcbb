/*
 * Class kinds that hkSelectObjectsForm's constructor takes as classType.
 */
namespace LanroRen
{
    public enum hkClassEnum
    {
        CharacterPropertyValue
    }
}
