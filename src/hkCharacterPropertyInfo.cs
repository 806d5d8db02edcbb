namespace LanroRen
{
    /// <summary>
    /// What a character property is.
    /// </summary>
    public class hkCharacterPropertyInfo
    {
        public hkCharacterPropertyTypeEnum PropType;
    }
}
