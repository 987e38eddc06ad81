namespace BradaVan.Common.Audio.Codecs.AmbePlus2.Protocol
{
}
