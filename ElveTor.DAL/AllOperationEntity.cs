/*
 * Holds every request value as a string; tests set Flag per operation.
 */
namespace ElveTor.ENTITY
{
    public class AllOperationEntity
    {
        public string Flag, UserName, Password, Fname, RefferalId, Email, Mobile, id, Amount, Image, OrderId, LevelCount;
    }
}
