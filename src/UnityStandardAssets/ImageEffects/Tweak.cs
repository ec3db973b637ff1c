using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>
	/// This enum is public because some other scripts use it.
	/// </summary>
	public enum TweakMode34{
		Basic,
		Complex
	};

	/// <summary>
	/// This enum is public because some other scripts use it.
	/// </summary>
	public enum HDRBloomMode {
		/// <summary>
		/// Implicit values run from 0 to 2, with Auto as the default.
		/// </summary>
		Auto,
		On,
		Off,
	};

	/// <summary>
	/// This enum is public because some other scripts use it.
	/// </summary>
	public enum BloomScreenBlendMode{
		/// <summary>
		/// The explicit numbers must stay fixed because enums are stored as ints.
		/// </summary>
		Screen = 0,
		Add = 1,
	};

	/// <summary>
	/// This enum is public because some other scripts use it.
	/// </summary>
	public enum LensflareStyle34{
		/// <summary>
		/// Combined is 2, placed after the two single styles.
		/// </summary>
		Ghosting = 0,
		Anamorphic = 1,
		Combined = 2,
	};

}
