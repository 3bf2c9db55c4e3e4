/*
 * Checks enemy movers, spawners, timed removers and the boss schedule by building each script on a
 * bare object, setting its public fields and advancing time with Engine.Run. Most checks bracket
 * an event between two run lengths, such as 0.95 s and 1.05 s around a 1 s timer. Spawned copies
 * come from GameTest.Prefab and are found by their tag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 15 and 16: the enemies' patterns and the boss fight's schedule.</summary>
public class PatternTests : GameTest
{
    [Fact]
    public void MoversTravelAtTheirSpeedsAlongTheirOwnAxes()
    {
        var culo = Make<ataqueculo>();
        culo.velocidad = 2f;
        var abajo = Make<movimentoabajo>();
        abajo.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
        var coche = Make<movimientocoche>();
        coche.velocidad = 4f;
        var flecha = Make<controladorflechas>();
        flecha.speed = 3f;
        var bala = Make<movimientobalaenemigo>();
        bala.prefab = Prefab("copia");
        bala.spawnLocation = new Vector3(5f, 5f, 0f);
        bala.speed = 2f;
        (bala.spawnTime, bala.delay) = (1f, 2.5f);
        // After 1 s each mover has gone speed × 1 along its own axis: culo 2 down, coche 4 right
        // and flecha 3 down; abajo is turned 90° about z, so its downward step becomes (1, 0).
        Engine.Run(1f);

        AssertNear(new Vector3(0f, -2f, 0f), culo.transform.position);
        AssertNear(new Vector3(1f, 0f, 0f), abajo.transform.position);
        AssertNear(new Vector3(4f, 0f, 0f), coche.transform.position);
        AssertNear(new Vector3(0f, -3f, 0f), flecha.transform.position);
        // The mover has travelled a distance of 2 (speed 2 for 1 s) along (-0.5, -0.866), and 2 ×
        // 0.866 = 1.732.
        AssertNear(new Vector3(-1f, -1.732f, 0f), bala.transform.position);
        Engine.Run(0.05f);
        AssertNear(bala.spawnLocation, Tagged("copia").Single().transform.position);

        // At 2.6 s the mover is past its 2.5 s delay and gone, leaving the two copies made before
        // then.
        Engine.Run(1.55f);
        Assert.True(bala == null);
        Assert.Equal(2, Tagged("copia").Length);
    }

    [Fact]
    public void SpawnersSendTheirObjectsDownOrLeftOnTime()
    {
        var rain = Make<ataque3>();
        rain.objectToSpawn = Prefab("rain", typeof(Rigidbody2D));
        (rain.startspawn, rain.spawnTime, rain.speed) = (0.5f, 1f, 2f);
        var side = Make<Movimientobalaenemigo2>(x: 5f);
        side.objectToSpawn = Prefab("side", typeof(Rigidbody2D));
        (side.spawnTime, side.delay, side.spawnLocationY, side.objectSpeed) = (1f, 2.5f, 4f, 3f);

        // 0.45 s is before startspawn 0.5; by 1.05 s there is one drop and one side shot, the shot
        // at spawnLocationY 4.
        Engine.Run(0.45f);
        Assert.Empty(Tagged("rain"));
        Engine.Run(0.6f);
        var drop = Tagged("rain").Single().transform;
        var shot = Tagged("side").Single().transform;
        Assert.Equal(4f, shot.position.y);
        var (dropAt, shotAt) = (drop.position, shot.position);
        // In one more second the drop falls 2 (speed 2) and the shot moves 3 left (objectSpeed 3);
        // by then a second drop has come, one per spawnTime.
        Engine.Run(1f);
        AssertNear(dropAt + new Vector3(0f, -2f, 0f), drop.position, 0.05f);
        AssertNear(shotAt + new Vector3(-3f, 0f, 0f), shot.position, 0.07f);
        Assert.Equal(2, Tagged("rain").Length);

        // At 4.05 s the side spawner is past its 2.5 s delay and gone after two shots, while drops
        // keep coming, four in all.
        Engine.Run(2f);
        Assert.True(side == null);
        Assert.Equal(2, Tagged("side").Length);
        Assert.Equal(4, Tagged("rain").Length);
    }

    [Fact]
    public void TimedObjectsRemoveThemselvesOnTime()
    {
        var eliminar = Make<eliminarcuandoquiera>();
        eliminar.tiempoParaEliminar = 1f;
        var pausa = Make<pausavideochara>();
        pausa.pause = 1f;
        Engine.Run(0.95f);
        Assert.True(eliminar != null && pausa != null);
        Engine.Run(0.1f);
        Assert.True(eliminar == null && pausa == null);
    }

    [Fact]
    public void EnemyTurnsBackAtItsEdges()
    {
        var body = Make<Rigidbody2D>();
        body.gameObject.AddComponent<moveenemy>();
        (body.GetComponent<moveenemy>().minWidth, body.GetComponent<moveenemy>().maxWidth) = (-2f, 2f);
        body.velocity = new Vector2(2f, 0f);

        // From x 0 at speed 2 it reaches maxWidth 2 at 1 s and turns, so at 1.4 s it is near 1.2.
        // It then reaches -2 near 3 s and turns again, so at 3.9 s the velocity is +2.
        Engine.Run(1.4f);
        Assert.Equal(-2f, body.velocity.x);
        Assert.InRange(body.transform.position.x, 1f, 2.1f);
        Engine.Run(2.5f);
        Assert.Equal(2f, body.velocity.x);
    }

    [Fact]
    public void CircleOfBulletsSpinsEveryTwoSecondsAndIsClearedAt20()
    {
        var circle = Make<bulletenemy1>(x: 1f, y: 1f);
        circle.prefab = Prefab("CircleObject");
        (circle.radius, circle.objectsCount, circle.rotationSpeed) = (2f, 4, 7.5f);
        Frame();
        var bullets = Tagged("CircleObject");
        // Four bullets on radius 2 around (1, 1): the first at 0° sits at (3, 1) and the second at
        // 90° at (1, 3).
        AssertNear(new Vector3(3f, 1f, 0f), bullets[0].transform.position);
        AssertNear(new Vector3(1f, 3f, 0f), bullets[1].transform.position);

        Engine.Run(2f);
        // rotationSpeed 7.5 over the 2 s step gives 15°.
        float angle = 15f * Mathf.Deg2Rad;
        AssertNear(new Vector3(1f + 2f * Mathf.Cos(angle), 1f + 2f * Mathf.Sin(angle), 0f), bullets[0].transform.position);
        // The total is about 20.07 s, just past the 20 s clearing.
        Engine.Run(18.05f);
        Assert.Empty(Tagged("CircleObject"));
    }

    [Fact]
    public void TaggedObjectsArePushedBackTowardWhereTheyStarted()
    {
        var pushed = Make<Myscript>("MyTag", x: 1f);
        pushed.gameObject.AddComponent<Rigidbody2D>();
        Make<balasenemigo2>();
        Frame();
        Assert.Equal(1f, pushed.initialPosition.x);

        pushed.transform.position = new Vector3(3f, 0f, 0f);
        // initialPosition was taken on the first frame at x 1; moved to x 3, the object gets a
        // leftward velocity from balasenemigo2 within half a second.
        Engine.Run(0.5f);
        Assert.True(pushed.GetComponent<Rigidbody2D>().velocity.x < 0f);
        Assert.True(pushed.transform.position.x < 3f);
    }

    [Fact]
    public void DiagonalBulletsTweenOneAtATimeFromTheStartToTenUpRightAndAreRemovedOnArrival()
    {
        var spawner = Make<balasenemigo>("diagonal");
        spawner.startingPosition = new Vector2(1f, 1f);
        (spawner.duration, spawner.repeatRate) = (1f, 2f);
        Frame();
        // Index 0 is taken to be the spawner, made first with the same tag; index 1 is its first
        // bullet.
        var bullet = Tagged("diagonal")[1];
        AssertNear(new Vector3(1f, 1f, 0f), bullet.transform.position);

        Engine.Run(0.5f);
        // The tween runs from (1, 1) to (11, 11) over duration 1, so at half time the bullet is
        // near (6, 6).
        AssertNear(new Vector3(6f, 6f, 0f), bullet.transform.position, 0.1f);
        Assert.Equal(2, Tagged("diagonal").Length);
        Engine.Run(0.55f);
        Assert.True(bullet == null);
        Assert.True(spawner != null);
        Engine.Run(1f);
        // The next bullet starts repeatRate 2 s after the first one, so at about 2.07 s it is 0.05
        // s into its tween: 1 + 10 × 0.05 = 1.5.
        AssertNear(new Vector3(1.5f, 1.5f, 0f), Tagged("diagonal").Single(o => o != spawner.gameObject).transform.position, 0.1f);
    }

    [Fact]
    public void BossScheduleSpawnsEachEntryAtItsTime()
    {
        var control = Make<controlataquesdarek>();
        control.spawnData = new[]
        {
            new controlataquesdarek.SpawnData { spawnTime = 0.5f, spawnPosX = 1f, spawnPosY = 2f, spawnRotZ = 90f, objectToSpawn = Prefab("hueso") },
            new controlataquesdarek.SpawnData { spawnTime = 1f, spawnPosX = 3f, spawnPosY = 4f, objectToSpawn = Prefab("hueso") },
        };
        var animation = Make<Animator>().gameObject.AddComponent<cambiaranimaciondarek>();

        // The entries fall at 0.5 s and 1 s: none at 0.45 s, the first by 0.55 s with its 90° z
        // rotation, and the second by 1.05 s.
        Engine.Run(0.45f);
        Assert.Empty(Tagged("hueso"));
        Engine.Run(0.1f);
        var first = Tagged("hueso").Single();
        AssertNear(new Vector3(1f, 2f, 0f), first.transform.position);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0f, 0f, 90f), first.transform.rotation) < 0.1f);
        Engine.Run(0.5f);
        AssertNear(new Vector3(3f, 4f, 0f), Tagged("hueso")[1].transform.position);

        // At 20.85 s the Animator bool "time" is still false; by 21.05 s it is true.
        Engine.Run(19.8f);
        Assert.False(animation.GetComponent<Animator>().GetBool("time"));
        Engine.Run(0.2f);
        Assert.True(animation.GetComponent<Animator>().GetBool("time"));
    }

    [Fact]
    public void BlasterSwapsItsSpriteFiresAndIsGoneOnTime()
    {
        var blaster = Make<SpriteRenderer>(x: 2f, y: 2f).gameObject.AddComponent<ataquedarek1>();
        blaster.newSprite = new Sprite();
        blaster.attack = Prefab("rayo");
        (blaster.attackDistanceX, blaster.attackDistanceY, blaster.directionattack, blaster.delayAttack) = (0f, -1f, 90, 1f);

        // With delayAttack 1 the sprite swaps between 0.95 s and 1.05 s. The ray appears by 1.25 s
        // at the blaster's (2, 2) plus (0, -1), and the blaster is gone between 3.45 s and 3.55 s.
        Engine.Run(0.95f);
        Assert.Null(blaster.GetComponent<SpriteRenderer>().sprite);
        Engine.Run(0.1f);
        Assert.Same(blaster.newSprite, blaster.GetComponent<SpriteRenderer>().sprite);
        Assert.Empty(Tagged("rayo"));
        Engine.Run(0.2f);
        AssertNear(new Vector3(2f, 1f, 0f), Tagged("rayo").Single().transform.position);
        Engine.Run(2.2f);
        Assert.True(blaster != null);
        Engine.Run(0.1f);
        Assert.True(blaster == null);
    }

    [Fact]
    public void BonesAndTheConeMoveAsWritten()
    {
        var spinning = Make<huesogiratorio>();
        var falling = Make<movimientohueso>(x: 4f);
        var cone = Make<conoaviso>();
        (cone.moveDistance, cone.moveTime, cone.pauseTime, cone.secondPauseTime) = (2f, 1f, 1f, 1f);

        Engine.Run(0.65f);
        // The falling bone is near y -264 at 0.65 s and at exactly -528 by 1.35 s; the spinning
        // bone stays at the origin at first, then drops below -50.
        AssertNear(new Vector3(4f, -264f, 0f), falling.transform.position, 10f);
        AssertNear(Vector3.zero, spinning.transform.position);
        Engine.Run(0.7f);
        AssertNear(new Vector3(4f, -528f, 0f), falling.transform.position, 0.001f);
        Assert.True(spinning.transform.position.y < -50f);

        // The cone is near y -1.9 at 2.1 s and back near 0 at 3.1 s.
        Engine.Run(0.75f);
        Assert.Equal(-1.9f, cone.transform.position.y, 0.15f);
        Engine.Run(1f);
        Assert.Equal(0f, cone.transform.position.y, 0.15f);

        // At 14.8 s the spinning bone is turned to 270° about z; by 15.1 s it is gone.
        Engine.Run(11.7f);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0f, 0f, 270f), spinning.transform.rotation) < 0.5f);
        Engine.Run(0.3f);
        Assert.True(spinning == null);
    }
}
