using System.IO;
using System.Linq;
using MelriRia.Bonuses;
using UnityEngine;
using Xunit;

public class GamePieceTests : SceneTest
{
    [Fact]
    public void MuteTogglesVolumeAndIsReadBackFromSavedPrefs()
    {
        // A fresh temporary prefs file for each run keeps a mute saved by an earlier run from
        // showing up here; it is deleted at the end.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "mute-" + System.Guid.NewGuid() + ".txt");
        var manager = new GameSettingsManager();
        Assert.False(manager.getMuteSetting());
        Assert.Equal(1, AudioListener.volume);

        manager.toggleMute();
        Assert.True(manager.getMuteSetting());
        Assert.Equal(0, AudioListener.volume);

        AudioListener.volume = 1;
        // Volume goes back to 1 and the same path is assigned again before a new manager is built,
        // so the mute and zero volume it reports can only come from what toggleMute stored.
        PlayerPrefs.path = PlayerPrefs.path;
        Assert.True(new GameSettingsManager().getMuteSetting());
        Assert.Equal(0, AudioListener.volume);
        File.Delete(PlayerPrefs.path);
    }

    [Fact]
    public void BonusScoresAreMultiplesOfTheDenominationWithinRange()
    {
        var generator = new BonusScoreGenerator(10);
        // SceneTest seeds the random generator with 1, so these 2000 draws repeat and their exact
        // minimum of 80 and maximum of 610 can be asserted.
        int[] scores = Enumerable.Range(0, 2000).Select(i => generator.GenerateBonusScore()).ToArray();

        Assert.All(scores, score => Assert.Equal(0, score % 10));
        Assert.Equal(80, scores.Min());
        Assert.Equal(610, scores.Max());
    }

    [Fact]
    public void PressedCloudDisablesRowAndTakesTheWin()
    {
        var rowObject = new GameObject("Row");
        Cloud[] clouds = Enumerable.Range(0, 3).Select(i =>
        {
            Cloud cloud = ExampleScene.AddChild<Cloud>(rowObject, "Cloud " + i);
            cloud.winLabel = ExampleScene.AddChild<tk2dTextMesh>(cloud.gameObject, "Win");
            return cloud;
        }).ToArray();
        CloudRow row = rowObject.AddComponent<CloudRow>();
        CloudRow selected = null;
        row.onCloudSelect = r => selected = r;
        Engine.RunFrame(0.02f);

        // Pressing the middle cloud reports the row and selects that cloud; every cloud's item is
        // then disabled, so no later press can change the pick.
        clouds[1].GetComponent<tk2dUIItem>().Press();
        Assert.Same(row, selected);
        Assert.Same(clouds[1], row.GetSelectedCloud());
        Assert.All(clouds, cloud => Assert.False(cloud.GetComponent<tk2dUIItem>().enabled));

        // Display writes the amount only to the selected cloud's label; the others keep their
        // unset null text.
        row.Display(40);
        Assert.Equal("40", clouds[1].winLabel.text);
        Assert.Null(clouds[0].winLabel.text);
    }

    [Fact]
    public void WeaponButtonPressReportsItsWeaponUnlessDisabled()
    {
        WeaponSelectButton button = new GameObject("Weapon").AddComponent<WeaponSelectButton>();
        int presses = 0;
        button.onWeaponSelect = (weapon, pressed) =>
        {
            Assert.Equal(button.buttonWeapon, weapon);
            Assert.Same(button.gameObject, pressed);
            presses++;
        };
        Engine.RunFrame(0.02f);

        button.GetComponent<tk2dUIItem>().Press();
        button.Disable();
        button.GetComponent<tk2dUIItem>().Press();
        Assert.Equal(1, presses);
    }

    [Fact]
    public void DownloadBarShowsClampedProgressOnlyWhileDownloading()
    {
        PandaSlotsLobbyStageDownloadProgress bar = Build<PandaSlotsLobbyStageDownloadProgress>(b =>
        {
            b._stageDownloadGroup = new GameObject("Group");
            b._downloadProgressSprite = ExampleScene.AddChild<tk2dClippedSprite>(b._stageDownloadGroup, "Fill");
            // The 0.7 width set before waking shows that StartDownloadSequence resets the fill to
            // zero instead of keeping the scene value.
            b._downloadProgressSprite.ClipRect.width = 0.7f;
        });
        Assert.False(bar._stageDownloadGroup.activeSelf);

        bar.StartDownloadSequence();
        Assert.True(bar._stageDownloadGroup.activeSelf);
        Assert.Equal(0, bar._downloadProgressSprite.ClipRect.width);
        // SetProgress clamps to the range 0 to 1: 1.4 gives full width, -0.2 gives zero, and 0.5
        // passes through.
        bar.SetProgress(1.4f);
        Assert.Equal(1, bar._downloadProgressSprite.ClipRect.width);
        bar.SetProgress(-0.2f);
        Assert.Equal(0, bar._downloadProgressSprite.ClipRect.width);
        bar.SetProgress(0.5f);
        Assert.Equal(0.5f, bar._downloadProgressSprite.ClipRect.width);

        bar.FinishDownloadSequence();
        Assert.False(bar._stageDownloadGroup.activeSelf);
    }

    [Fact]
    public void PinataShowsDamageUpToTheFinalStageOnly()
    {
        PinataScript pinata = Build<PinataScript>(p =>
        {
            p.gameObject.AddComponent<SpriteRenderer>();
            p._damageSpriteObj = ExampleScene.AddChild<tk2dSprite>(p.gameObject, "Damage").gameObject;
            p._finalStageSprite = new Sprite();
        });
        GameObject damage = pinata._damageSpriteObj;
        Engine.RunFrame(0.02f);
        Assert.False(damage.activeSelf);

        pinata.SetDamageLevel(1);
        Assert.True(damage.activeSelf);
        Assert.Equal("pinata_damage_1", damage.GetComponent<tk2dSprite>().spriteName);
        // Level 4 changes nothing: the overlay stays visible on pinata_damage_1.
        pinata.SetDamageLevel(4);
        Assert.True(damage.activeSelf);
        Assert.Equal("pinata_damage_1", damage.GetComponent<tk2dSprite>().spriteName);
        pinata.SetDamageLevel(2);
        Assert.Equal("pinata_damage_2", damage.GetComponent<tk2dSprite>().spriteName);

        // Level 3 hides the overlay and puts _finalStageSprite on the pinata's own SpriteRenderer.
        pinata.SetDamageLevel(3);
        Assert.False(damage.activeSelf);
        Assert.Same(pinata._finalStageSprite, pinata.GetComponent<SpriteRenderer>().sprite);
    }
}
