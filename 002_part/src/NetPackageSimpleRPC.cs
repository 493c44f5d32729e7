/*
 * Sends an entity id and a SimpleRPCType across the network. On processing, it passes both to the
 * connection callbacks, together with whether the local world is remote.
 */
using System.IO;
using UnityEngine;

public class NetPackageSimpleRPC : NetPackage
{
	/// <summary>
	/// Parameterless form lets the package be created empty and then filled by read.
	/// </summary>
	public NetPackageSimpleRPC()
	{
	}


	public NetPackageSimpleRPC(int _entityId, SimpleRPCType _type)
	{
		entityId = _entityId;
		type = _type;
	}


	public override NetPackageType GetPackageId()
	{
		return NetPackageType.SimpleRPC;
	}


	public override void read(BinaryReader _reader)
	{
		entityId = _reader.ReadInt32();
		// Must mirror write's order: a four-byte id, then the type stored as a single byte.
		type = (SimpleRPCType)_reader.ReadByte();
	}


	public override void write(BinaryWriter _writer)
	{
		base.write(_writer);
		_writer.Write(entityId);
		_writer.Write((byte)type);
	}


	public override void ProcessPackage(World _world, INetConnectionCallbacks _netConnectionCallback)
	{
		_netConnectionCallback.SimpleRPC(entityId, type, true, _world.IsRemote());
	}


	public override int GetLength()
	{
		return 10;
	}

	public int entityId;
	public SimpleRPCType type;
}
