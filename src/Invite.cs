/// <summary>
/// Groups an invite friend count with its coin and gem reward values, as public fields.
/// </summary>
public class Invite
{
    public int invite_friend_count;
    public int coin_reward;
    public int gem_reward;
}
