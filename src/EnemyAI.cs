/// <summary>
/// The enemy that check switches on: it shoots at the player as EnemyShoot does.
/// </summary>
public class EnemyAI : EnemyShoot
{
}
