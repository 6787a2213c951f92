// Stand-in for Photon.
namespace Photon.Pun;

public class Player
{
    public bool IsMasterClient;
}

public struct PhotonMessageInfo
{
    public Player Sender;
}
