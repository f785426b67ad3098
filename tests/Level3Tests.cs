// Level 3, the suitcase: pieces act in the middle of the screen while touch pauses.
using UnityEngine;
using Xunit;

public class Level3Tests : Play
{
    /// <summary>
    /// The suitcase goes first: it is misdropped at (0, 3), then dragged to (0, -1). Three seconds
    /// pass before the eight remaining pieces are placed.
    /// </summary>
    public Level3Tests()
    {
        LoadAndMisdrop("Level3", "SuitCase", 0, 3);
        Pointer.Drag(5.5f, -4, 0, -1);
        Host.Run(3);
        PlaceAll((-5, 3), (-2, 2), (2, 2), (5, 3), (-5, 0), (5, 0), (-3, -3.5f), (3, -3.5f));
        Assert.True(ToolManagerBase.Single.getIsCompleteScene());
    }

    [Fact]
    public void ATappedPieceActsInTheMiddleAndGoesBackWithTouchResumed()
    {
        // (-5, 0) is the hat's spot from PlaceAll. 0.6 s after the tap the hat sits in the middle
        // at z -10, the mask is shown and another piece's collider is off.
        Pointer.Tap(-5, 0);
        Host.Run(0.6f);
        var hat = Find("Hat");
        Assert.Equal(new Vector3(0, 0, -10), hat.transform.position);
        Assert.True(Find("MaskLayer").GetComponent<SpriteRenderer>().enabled);
        Assert.False(Find("Dessert").GetComponent<Collider2D>().enabled);
        // Three seconds later the hat is back on its spot at z -2 with a changed sprite, the
        // collider is on again and the mask is hidden.
        Host.Run(3);
        Assert.Equal(new Vector3(-5, 0, -2), hat.transform.position);
        Assert.NotEqual("Hat", hat.GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(Find("Dessert").GetComponent<Collider2D>().enabled);
        Assert.False(Find("MaskLayer").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void ThePhotoViewerShowsEachPhotoInTurnThenClosesAndTheCameraGoesBack()
    {
        // (3, -3.5) is the camera's spot. Each tap in the middle moves the viewer on by one photo,
        // and the tap after photo2 removes the viewer at once.
        Pointer.Tap(3, -3.5f);
        Host.Run(1);
        var photo = Find("Photo").GetComponent<SpriteRenderer>();
        Assert.Equal("photo0", photo.sprite.name);
        Pointer.Tap(0, 0);
        Host.Run(1);
        Assert.Equal("photo1", photo.sprite.name);
        Pointer.Tap(0, 0);
        Host.Run(1);
        Assert.Equal("photo2", photo.sprite.name);
        Pointer.Tap(0, 0);
        Assert.Null(Find("L3TakePhotos"));
        Host.Run(1.5f);
        Assert.Equal(new Vector3(3, -3.5f, -2), Find("L3Camera").transform.position);
        Assert.True(Find("L3Camera").GetComponent<Collider2D>().enabled);
    }
}
