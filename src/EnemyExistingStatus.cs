/*
 * Names three states; Exist has value 0 and is therefore the default.
 */
namespace Legioner
{
    public enum EnemyExistingStatus
    {
        Exist,
        NotExist,
        PlayersStatusUpdated,
    }
}
