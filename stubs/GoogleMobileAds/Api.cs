// Stand-in for the mobile ad SDK (GoogleMobileAds.Api): no ad service is reached; the banner
// prints what it would load, show, hide and destroy.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class BannerView
    {
        readonly string id;
        readonly AdPosition posicao;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            id = adUnitId;
            posicao = position;
        }

        public void LoadAd(AdRequest request) => Console.WriteLine($"[anúncio] banner {id} carregado e mostrado em {posicao}");
        public void Hide() => Console.WriteLine($"[anúncio] banner {id} escondido");
        public void Destroy() => Console.WriteLine($"[anúncio] banner {id} destruído");
    }
}
