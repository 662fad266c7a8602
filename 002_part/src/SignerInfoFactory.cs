using System;

public sealed class SignerInfoFactory
{
    public SignerInfoFactory()
    {
    }

    /// <summary>
    /// A null signer yields only the version, and a bar signer adds its identifier. Any other type
    /// throws bfx.
    /// </summary>
    public bga CreateSignerInfo(int version, object signer)
    {
        if (signer == null)
        {
            return new bga(new bmd(new bmf(version), null));
        }
        if (signer is bar)
        {
            bar signerID = (bar)signer;
            bki isan;
            try
            {
                isan = new bki(signerID.nkk());
            }
            catch (Exception exception)
            {
                throw new bfx(ResourceKeys.ekk(766218400), exception);
            }
            bmh innards = new bmh(bmb.pof, isan);
            return new bga(new bmd(new bmf(version), innards));
        }
        throw new bfx(ResourceKeys.ekk(766218311));
    }
}
