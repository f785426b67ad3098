/*
 * Defines a music note that NodeSpawner sends along a path. Each note gets a random scale from 0.6
 * to 1 and removes itself after six seconds. A click on a note asks the monkey for an explosion
 * effect at its position, destroys the note and plays the next of eight pop sounds. The static
 * counter keeps that sequence running across all notes.
 */
using UnityEngine;

public class Node : MonoBehaviour
{
    /// <summary>
    /// Shared by every note, so the pop sounds continue one sequence rather than restarting for
    /// each note.
    /// </summary>
    private static int m_music_point = 0;

	// Use this for initialization
	void Start () {
        transform.localScale = Vector3.one * Random.Range(0.6f, 1f);
        GameObject.Destroy(gameObject, 6f);
	}

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition)) == collider2D)
            {
                Monkey.musicSpawner().SpawnMusicExplodePart(transform.position);
                // Destroy takes effect at the end of the frame, so the sound call after it still
                // runs.
                Destroy(gameObject);
                PlaySound_OfMusic();
            }
        }
    }

    public void HideAndDestroy()
    {
        iTween.FadeTo(gameObject, 0f, 1f);
        Destroy(gameObject, 1f);
    }

    void PlaySound_OfMusic()
    {
        // The counter stays in 0–7; after eight pops it returns to 0 and the ninth pop plays
        // yinfubaozha1 again.
        int num = m_music_point % 8;
        switch (num)
        {
            case 0:
                BOSound.one_houzi_yinfubaozha1();
                break;
            case 1:
                BOSound.one_houzi_yinfubaozha2();
                break;
            case 2:
                BOSound.one_houzi_yinfubaozha3();
                break;
            case 3:
                BOSound.one_houzi_yinfubaozha4();
                break;
            case 4:
                BOSound.one_houzi_yinfubaozha5();
                break;
            case 5:
                BOSound.one_houzi_yinfubaozha6();
                break;
            case 6:
                BOSound.one_houzi_yinfubaozha7();
                break;
            case 7:
                BOSound.one_houzi_yinfubaozha8();
                break;
        }
        m_music_point = (m_music_point + 1) % 8;
    }
}
