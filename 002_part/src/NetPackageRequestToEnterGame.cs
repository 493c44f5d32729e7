/*
 * Asks the receiving side to let the sender enter the game. The package carries no data of its
 * own, so processing only hands Sender to the connection callbacks.
 */
using System.IO;
using UnityEngine;


public class NetPackageRequestToEnterGame : NetPackage
{
    public override NetPackageType GetPackageId()
    {
        return NetPackageType.RequestToEnterGame;
    }


    /// <summary>
    /// Nothing is read here, which matches write adding nothing after base.write.
    /// </summary>
    public override void read(BinaryReader _reader)
    {         
    }


    public override void write(BinaryWriter _writer)
    {
        base.write(_writer);
    }


    public override void ProcessPackage(World _world, INetConnectionCallbacks _netConnectionCallback)
    {
        _netConnectionCallback.RequestToEnterGame(Sender);
    }


    public override int GetLength()
    {
        return 20;
    }
}
