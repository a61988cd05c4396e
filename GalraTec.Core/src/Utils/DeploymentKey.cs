using System.Security.Cryptography;

namespace GalraTec.Core.Utils;

/// <summary>
/// Structure used to track specific deployment entities in snapshots.  Use UTC Time here when
/// generating the keys!
/// </summary>
readonly struct DeploymentKey
{
    public readonly Guid Value;

    public static DeploymentKey FromGuid(Guid guid)
    {
        return new DeploymentKey(guid);
    }

    public static DeploymentKey Generate(int characterId, DateTime deploymentTimeUtc)
    {
        // The conversion treats a DateTime whose Kind is not Utc as local time, so only UTC input
        // yields the intended key.
        return new DeploymentKey((DateTimeOffset)deploymentTimeUtc, characterId);
    }

    private DeploymentKey(Guid guid) => Value = guid;

    /// <summary>
    /// Layout: bytes 0-5 hold the big-endian low 48 bits of Unix milliseconds, bytes 6-9 the
    /// big-endian character id, and bytes 10-15 are random.
    /// </summary>
    private DeploymentKey(DateTimeOffset dateTimeOffset, int characterId)
    {
        var uuidAsBytes = new byte[16]; //Internal representation of a Guid is 16 bytes

        //Fill the first 6 bytes with the timestamp portion
        FillTimePart(ref uuidAsBytes, dateTimeOffset);

        //Fill the 7th to 10th bytes with the CharacterId
        FillCharIdPart(ref uuidAsBytes, characterId);

        //Now the 11th to 16th bytes with random bytes
        RandomNumberGenerator.Fill(uuidAsBytes.AsSpan()[10..16]);

        Value = new Guid(uuidAsBytes);
    }

    private static void FillTimePart(ref byte[] uuidAsBytes, DateTimeOffset dateTimeOffset)
    {
        byte[] tsBytes = BitConverter.GetBytes(dateTimeOffset.ToUnixTimeMilliseconds());

        if (BitConverter.IsLittleEndian)
            Array.Reverse(tsBytes);

        // Keeps the low 6 of the 8 big-endian bytes. Example: 1000 ms gives 00 00 00 00 03 E8.
        Array.ConstrainedCopy(tsBytes[2..8], 0, uuidAsBytes, 0, 6);
    }

    private static void FillCharIdPart(ref byte[] uuidAsBytes, int characterId)
    {
        byte[] charBytes = BitConverter.GetBytes(characterId);
        if (BitConverter.IsLittleEndian)
            Array.Reverse(charBytes);

        charBytes.CopyTo(uuidAsBytes, 6);
    }

    public DateTime GetDateTimeUtc()
    {
        byte[] tsBytes = new byte[8];
        // new Guid(byte[]) and ToByteArray use the same byte order, so the bytes written in the
        // constructor are read back at the same positions.
        Value.ToByteArray().AsSpan()[0..6].CopyTo(tsBytes.AsSpan()[2..]);

        if (BitConverter.IsLittleEndian)
            Array.Reverse(tsBytes);

        return DateTimeOffset.FromUnixTimeMilliseconds(BitConverter.ToInt64(tsBytes)).UtcDateTime;
    }

    public int GetCharacterId()
    {
        byte[] charBytes = new byte[4];
        Value.ToByteArray().AsSpan()[6..10].CopyTo(charBytes);

        if (BitConverter.IsLittleEndian)
            Array.Reverse(charBytes);

        return BitConverter.ToInt32(charBytes);
    }
}
