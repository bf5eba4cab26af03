// Stand-in for the namespaces the scripts import (using) and take nothing from: plug-ins that are not here
// (KGF, PlayMaker, Google Mobile Ads, MiniJSON, Easy Object Pool, parts of the App42 and Facebook SDKs, Master
// Audio's namespace) and a few names of unknown origin. They are empty, so they are declared in the game's own
// assembly (an empty namespace does not cross assemblies).
namespace KGFUtils { }
namespace KGFUtils.Settings { }
namespace KGFMobileNetwork { }
namespace KGFLitJson { }
namespace Facebook { }
namespace MiniJSON { }
namespace App42 { }
namespace App42.Storage { }
namespace App42.Common { }
namespace App42.Service.User { }
namespace App42.CloudInfrastructure { }
namespace App42Plugin { }
namespace com.shephertz.app42.paas.sdk.csharp.upload { }
namespace Unitlity { }
namespace Path { }
namespace EventName { }
namespace Irfa { }
namespace WeldeZa.Events { }
namespace MarchingBytes { }
namespace HutongGames.PlayMaker { }
namespace GoogleMobileAds.Api { }
namespace DarkTonic.MasterAudio { }
namespace UnityEngine.SocialPlatforms { }
