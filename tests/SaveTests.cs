/*
 * Checks the encrypted save store and the fading level loader against the harness's per-test saves
 * file. Values must read back as written, unset keys must fall back to empty or to the given
 * default, and the file must not show values in plain text. The loader must switch levels only
 * once the fade-out ends and must remove itself after the fade-in.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : Play
{
	[Fact]
	public void Values_read_back_as_saved_and_unset_keys_give_empty_or_default()
	{
		PlayerPrefEncryption.SetString("name", "Smooth Speed 1");
		PlayerPrefEncryption.SetInt("count", 1234);
		PlayerPrefEncryption.SetFloat("ratio", 0.75f);

		Assert.Equal("Smooth Speed 1", PlayerPrefEncryption.GetString("name"));
		Assert.Equal("Smooth Speed 1", PlayerPrefEncryption.GetString("name", "other"));
		Assert.Equal(1234, PlayerPrefEncryption.GetInt("count"));
		Assert.Equal(1234, PlayerPrefEncryption.GetInt("count", 7));
		Assert.Equal(0.75f, PlayerPrefEncryption.GetFloat("ratio"));
		Assert.Equal(0.75f, PlayerPrefEncryption.GetFloat("ratio", 2f));

		// An unset key with no default gives an empty string.
		Assert.Equal("", PlayerPrefEncryption.GetString("unset"));
		Assert.Equal("fallback", PlayerPrefEncryption.GetString("unset", "fallback"));
		Assert.Equal(7, PlayerPrefEncryption.GetInt("unset", 7));
		Assert.Equal(2.5f, PlayerPrefEncryption.GetFloat("unset", 2.5f));
	}

	[Fact]
	public void The_saves_file_holds_no_value_in_plain_text_and_lasts_to_the_next_start()
	{
		PlayerPrefEncryption.SetString("name", "Smooth Speed 1");
		PlayerPrefEncryption.SetInt("count", 987654);

		// The raw file is read to check that neither the string nor the number appears in it as
		// written.
		string file = File.ReadAllText(PlayerPrefs.Path);
		Assert.DoesNotContain("Smooth", file);
		Assert.DoesNotContain("987654", file);

		// The restart uses the same saves file path, so the value must be read back from disk.
		Levels.Start();
		Assert.Equal(987654, PlayerPrefEncryption.GetInt("count"));
	}

	[Fact]
	public void AutoFade_loads_the_level_after_the_fade_out_and_goes_after_the_fade_in()
	{
		AutoFade.LoadLevel(1, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
		// The level is still "menu" partway through the fade-out and becomes "game" by 0.6 s.
		Do("wait 0.4");
		Assert.Equal("menu", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.True(Shown("AutoFade"));
		// The fade object stays through the fade-in and is gone by 1.2 s.
		Do("wait 0.6");
		Assert.False(Shown("AutoFade"));

		// This is the same load, done by level name instead of by index.
		AutoFade.LoadLevel("menu", AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
		Do("wait 0.6");
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
