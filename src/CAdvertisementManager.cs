public class CAdvertisementManager
{
    /// <summary>
    /// Plain flag. This class only stores it.
    /// </summary>
    public bool mbOpenForm;
}
